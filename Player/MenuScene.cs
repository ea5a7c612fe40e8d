/*
 * Builds the world menu scene in code and drives it from text commands. The constructor sets
 * GeneralSettings.currentWorld to the world being returned to and creates the sound manager and
 * the worlds controller inside inactive objects. It gives the ad manager the objects whose scale
 * and position it lays out, then activates everything and runs one frame. Command forwards a
 * banner value or a play click. Screen reports the star counts, world two's lock state, the layout
 * values and the sounds played since the previous Screen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the world menu of the menu scene, with its sound manager and the ad manager with what
/// it lays out. The world is the one (1 or 2) that the player comes back from.
/// </summary>
public class MenuScene
{
    public GameControllerWorlds worldsController;
    public AdManager adManager;
    public SoundManager soundManager;
    /// <summary>
    /// Filled and emptied within each Screen call.
    /// </summary>
    string soundsPlayed = "";

    public MenuScene(int world = 1)
    {
        // As a level leaves it when the player goes back to the world menu
        GeneralSettings.currentWorld = world - 1;

        GameObject soundObject = new GameObject("SoundManager");
        // Left inactive until its AudioSources are assigned; it is activated with the worlds
        // controller at the end.
        soundObject.SetActive(false);
        soundManager = soundObject.AddComponent<SoundManager>();
        soundManager.levelUnlockSound = new GameObject("LevelUnlockSound").AddComponent<AudioSource>();
        soundManager.clickSound = new GameObject("ClickSound").AddComponent<AudioSource>();

        GameObject holder = new GameObject("WorldsController");
        holder.SetActive(false);
        worldsController = holder.AddComponent<GameControllerWorlds>();
        GameObject worldMenu = new GameObject("WorldMenu");
        worldsController.menus = new MenusInWorlds { worldMenu = worldMenu };
        worldsController.starsInWorlds = new StarsInWorlds
        {
            worldOneStars = new GameObject("WorldOneStars").AddComponent<Text>(),
            worldTwoStars = new GameObject("WorldTwoStars").AddComponent<Text>(),
        };
        worldsController.menuManagerScript = new GameObject("MenuManager").AddComponent<MenuManager>();
        worldsController.scrollTransform = Rect("Scroll");
        worldsController.worlds = new[] { Rect("WorldOne").gameObject, Rect("WorldTwo").gameObject };
        // World two is set 800 units along x from world one.
        worldsController.worlds[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(800, 0);
        // A locked world shows its lock; its card and play button start hidden
        worldsController.starsCard = new[] { LevelScene.Hidden("WorldTwoStarsCard") };
        worldsController.playButtons = new[] { LevelScene.Hidden("WorldTwoPlayButton") };
        // Each of these arrays holds only world two's entry, at index 0, which Screen reads.
        worldsController.lockInfo = new[] { new GameObject("WorldTwoLock") };
        worldsController.imageAnimator = new[] { new GameObject("WorldTwoImage").AddComponent<Animator>() };
        worldsController.lockAnimation = new[] { worldsController.lockInfo[0].AddComponent<Animation>() };

        GameObject adObject = new GameObject("AdManager");
        // Unlike the other holders, this object stays active, so the AdManager wakes as soon as it
        // is added, before its fields below are set.
        adManager = adObject.AddComponent<AdManager>();
        adManager.logo = new GameObject("Logo");
        adManager.worldMenu = worldMenu;
        adManager.levelMenu_1 = new GameObject("LevelMenu_1");
        adManager.levelMenu_2 = new GameObject("LevelMenu_2");
        adManager.rectLevel_1 = Rect("RectLevel_1");
        adManager.rectLevel_2 = Rect("RectLevel_2");
        adManager.exitBtnSubMenu = Rect("ExitBtnSubMenu");
        adManager.exitBtnLngMenu = Rect("ExitBtnLngMenu");
        adManager.exitBtnSettingsMenu = Rect("ExitBtnSettingsMenu");
        adManager.crossPromo = Rect("CrossPromo");

        new GameObject("Main Camera").AddComponent<Camera>();
        soundObject.SetActive(true);
        holder.SetActive(true);
        // The activated components get one frame before the first Screen.
        EngineLoop.Frame();
    }

    static RectTransform Rect(string name)
    {
        return new GameObject(name).AddComponent<RectTransform>();
    }

    /// <summary>
    /// Takes one input line; false when it is not one the scene knows.
    /// </summary>
    public bool Command(string line)
    {
        // Split into at most two parts, as in LevelScene, so a banner value may contain spaces.
        string[] words = line.Trim().Split(' ', 2);
        if (words[0] == "wait")
            return LevelScene.Wait(words);
        if (words[0] == "banner" && words.Length == 2)
            adManager.gameObject.SendMessage("BannerLoadedMessageFromAndroid", words[1]);
        else if (words[0] == "play" && words.Length == 1)
            worldsController.ClickSoundPlay();
        else
            return false;
        EngineLoop.Frame();
        return true;
    }

    /// <summary>
    /// What the screen shows; the sounds are those played since the last look.
    /// </summary>
    public string Screen()
    {
        // Each sound still playing is named once and stopped, so a later Screen reports only
        // sounds started after this one; levelUnlockSound is listed before clickSound.
        foreach (AudioSource sound in new[] { soundManager.levelUnlockSound, soundManager.clickSound }.Where(s => s.isPlaying))
        {
            soundsPlayed += " " + sound.name;
            sound.Stop();
        }
        string screen = "stars: world one " + worldsController.starsInWorlds.worldOneStars.text + ", world two " + worldsController.starsInWorlds.worldTwoStars.text
            + "\nworld two: lock " + OnOff(worldsController.lockInfo[0]) + ", card " + OnOff(worldsController.starsCard[0]) + ", play button " + OnOff(worldsController.playButtons[0])
            + "  scroll x: " + worldsController.scrollTransform.anchoredPosition.x
            + "\nlayout: logo scale " + adManager.logo.transform.localScale.x + ", world menu scale " + adManager.worldMenu.transform.localScale.x
            + ", level menus scale " + adManager.levelMenu_1.transform.localScale.x + "/" + adManager.levelMenu_2.transform.localScale.x
            + ", level rects " + adManager.rectLevel_1.anchoredPosition + "/" + adManager.rectLevel_2.anchoredPosition
            + ", exit buttons " + adManager.exitBtnSubMenu.anchoredPosition + "/" + adManager.exitBtnLngMenu.anchoredPosition + "/" + adManager.exitBtnSettingsMenu.anchoredPosition
            + ", cross promo scale " + adManager.crossPromo.localScale.x + " at " + adManager.crossPromo.anchoredPosition
            + ", banner shown " + GeneralSettings.bannerShown
            + "\nsounds played:" + (soundsPlayed == "" ? " none" : soundsPlayed);
        soundsPlayed = "";
        return screen;
    }

    static string OnOff(GameObject gameObject)
    {
        return gameObject.activeSelf ? "shown" : "hidden";
    }
}
