/*
 * Builds a level scene in code from empty GameObjects with the game's components, then drives it
 * from text commands. The constructor sets GeneralSettings to the stage the level menu would pick.
 * It creates the controller named by the level number inside an inactive holder and wires its
 * menus, labels, bingo, hint and hidden objects. It activates the holder and the level script only
 * at the end, so their Awake sees every field set. Command turns one input line into a tap or a
 * controller button call; Screen reads the labels, counters and menu flags back as text.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds what a level's Unity scene holds, with the game's own classes, and passes on the
/// player's taps and button presses.
/// </summary>
public class LevelScene
{
    public GameControllerBaseClass controller;
    public MonoBehaviour level;
    public HighScoreMenu highScore;
    /// <summary>
    /// There is one object per line of the level's block in LevelObjects.txt, in order: index i is
    /// named Object_(i+1) and carries that line as its hiddenObjectName.
    /// </summary>
    public GameObject[] objects;
    /// <summary>
    /// Placed at (-10, -10), apart from the objects, so a tap on it does not fall on a hidden
    /// object's collider.
    /// </summary>
    public GameObject hintButton;

    public LevelScene(int number, bool timeAttack)
    {
        // The stage, as the level menu sets it
        int stage = number == 1 ? 0 : number <= 5 ? 2 * number - 3 : 2 * (number - 6);
        if (timeAttack)
            stage++;
        GeneralSettings.currentWorld = number <= 5 ? 0 : 1;
        if (number <= 5)
            GeneralSettings.currentLevel = stage;
        else
            GeneralSettings.world2CurrentLevel = stage;

        GameObject holder = new GameObject("GameController");
        holder.SetActive(false);        // As in a loaded scene, Awake runs once the fields are set
        // The type is looked up by name in the assembly named Game, e.g. GameControllerLevel5 for
        // level 5, so each level number needs a class of that name.
        controller = (GameControllerBaseClass)holder.AddComponent(Type.GetType("GameControllerLevel" + number + ", Game"));
        GameObject gamePlayMenu = new GameObject("GamePlayMenu");
        controller.menus = new MenusInLevel
        {
            gamePlayMenu = gamePlayMenu,
            pauseMenu = Hidden("PauseMenu"),
            penaltyPauseMenu = Hidden("PenaltyPauseMenu"),
            videoForCoinsMenu = Hidden("VideoForCoinsMenu"),
            highScoreMenu = Hidden("HighScoreMenu"),
        };
        controller.menuManager = new GameObject("MenuManager").AddComponent<MenuManager>();
        controller.menuManager.currentMenu = gamePlayMenu;
        controller.items = new ItemsTexts { item1text = Label("Item1"), item2text = Label("Item2"), item3text = Label("Item3"), item4text = Label("Item4") };
        controller.timeText = Label("TimeText");
        controller.combos = new Combos();
        GameObject bingo = new GameObject("Bingo");
        controller.bingos = new Bingos { bingo = bingo, bingoAnimator = bingo.AddComponent<Animator>(), bingoMultiplierText = Label("BingoMultiplier") };
        controller.hint = Hidden("Hint");
        hintButton = new GameObject("ButtonHint");
        hintButton.AddComponent<BoxCollider2D>();
        hintButton.transform.position = new Vector3(-10, -10);

        string[] names = ObjectNames(number);
        objects = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            objects[i] = new GameObject("Object_" + (i + 1));
            objects[i].transform.position = new Vector3(10 * i, 10);
            objects[i].AddComponent<HiddenObject>().hiddenObjectName = names[i];
            // Colliders start disabled, and the controller's EnableCollider turns them on as words
            // are listed, so an earlier tap finds nothing under it.
            objects[i].AddComponent<BoxCollider2D>().enabled = false;
            objects[i].AddComponent<Animation>();
        }
        controller.hiddenObjectsInThisGame = objects;

        controller.menus.highScoreMenu.AddComponent<Animator>();
        highScore = controller.menus.highScoreMenu.AddComponent<HighScoreMenu>();
        highScore.gameController = controller;
        highScore.pointsText = Label("HighScorePoints");
        highScore.stars = Enumerable.Range(1, 5).Select(i => Hidden("Star_" + i)).ToArray();

        GameObject levelObject = new GameObject("Level");
        levelObject.SetActive(false);
        // Same name lookup for the level script, e.g. Level5GameX; its gameController and
        // highScoreScript fields are set by reflection while its object is still inactive.
        level = (MonoBehaviour)levelObject.AddComponent(Type.GetType("Level" + number + "GameX, Game"));
        level.GetType().GetField("gameController").SetValue(level, controller);
        level.GetType().GetField("highScoreScript").SetValue(level, highScore);

        new GameObject("Main Camera").AddComponent<Camera>();
        // The holder is activated before the level object, so the controller wakes first.
        holder.SetActive(true);
        levelObject.SetActive(true);
    }

    // The scene's objects in order, named as the controller's EnableCollider knows them
    static string[] ObjectNames(int number)
    {
        using Stream stream = typeof(LevelScene).Assembly.GetManifestResourceStream("LevelObjects.txt");
        // The text is split on '\n' only; each level's block starts with a line that is exactly
        // "Level N".
        string[] lines = new StreamReader(stream).ReadToEnd().Split('\n');
        // For number 5 this skips to the "Level 5" line, drops that header and keeps names up to a
        // blank line or the next "Level " line; a level with no header gives an empty array.
        return lines.SkipWhile(line => line != "Level " + number).Skip(1).TakeWhile(line => line != "" && !line.StartsWith("Level ")).ToArray();
    }

    internal static GameObject Hidden(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    static Text Label(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    /// <summary>
    /// Takes one input line; false when it is not one the scene knows.
    /// </summary>
    public bool Command(string line)
    {
        // Splitting into at most two parts keeps a multi-word name whole: "tap Hot Air Balloon"
        // gives "tap" and "Hot Air Balloon".
        string[] words = line.Trim().Split(' ', 2);
        switch (words[0])
        {
            case "tap" when words.Length == 2:
                // The hint button's name is tried first, then the hidden object names, both
                // ignoring case.
                GameObject target = words[1].Equals(hintButton.name, StringComparison.OrdinalIgnoreCase) ? hintButton
                    : objects.FirstOrDefault(o => o.GetComponent<HiddenObject>().hiddenObjectName.Equals(words[1], StringComparison.OrdinalIgnoreCase));
                if (target == null && !words[1].Equals("background", StringComparison.OrdinalIgnoreCase))
                    return false;
                // A background tap goes to (-100, -100), away from every created object.
                UnityEngine.Input.Tap(target != null ? target.transform.position : new Vector3(-100, -100));
                break;
            case "wait":
                // Wait runs its own time and returns without the frame below.
                return Wait(words);
            case "pause" when words.Length == 1:
                controller.PauseButton();
                break;
            case "resume" when words.Length == 1:
                controller.ResumeButton();
                break;
            case "hint" when words.Length == 1:
                controller.HintButton();
                break;
            case "no" when words.Length == 1:
                controller.VideoForCoinsNoButton();
                break;
            default:
                return false;
        }
        EngineLoop.Frame();
        return true;
    }

    /// <summary>
    /// `wait <seconds>`: lets that much game time pass; false when the seconds are not a number.
    /// </summary>
    internal static bool Wait(string[] words)
    {
        // Parsing uses the invariant culture, so "0.5" reads as half a second whatever the system
        // locale; negative values are refused.
        if (words.Length != 2 || !float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float seconds) || seconds < 0)
            return false;
        EngineLoop.Run(seconds);
        return true;
    }

    /// <summary>
    /// What the screen shows.
    /// </summary>
    public string Screen()
    {
        ItemsTexts items = controller.items;
        string screen = "words: " + string.Join(" | ", items.item1text.text, items.item2text.text, items.item3text.text, items.item4text.text)
            + "\ntime: " + controller.timeText.text + "  points: " + controller.pointsSum + "  found: " + controller.numberOfHiddenObjects
            + "  bingo: " + controller.bingos.bingoMultiplierText.text + "  menu: " + controller.menuManager.currentMenu.name
            + "  coins: " + GeneralSettings.coins;
        if (controller.hint.activeSelf)
            screen += "\nhint on: " + objects.First(o => o.transform.position.x == controller.hint.transform.position.x).GetComponent<HiddenObject>().hiddenObjectName;
        if (controller.menus.highScoreMenu.activeSelf)
            screen += "\nhigh score: " + highScore.pointsText.text + " points, " + highScore.stars.Count(star => star.activeSelf) + " stars";
        return screen;
    }
}
