/*
 * Drives the menu scene. The unlock test seeds the per-stage star prefs, restarts so the settings
 * read them, and checks the star text, lock panel, star card, play button, unlock sound and saved
 * flag. It then reopens the menu as if back from world two to check that world's star sum and the
 * scroll. The banner test turns the ad banner on, checks the menus scaled and moved, then turns it
 * off.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The world menu and the ad banner layout of the menu scene.
/// </summary>
public class MenuTests : SceneTest
{
    /// <summary>
    /// 34 stars keep world two locked and 35 open it.
    /// </summary>
    [Theory]
    [InlineData(34, false)]
    [InlineData(35, true)]
    public void WorldTwoUnlocksAtThirtyFiveStars(int stars, bool unlocks)
    {
        // Stars won in the stages of world one, as HighScoreMenu saves them
        for (int stage = 0; stars > 0; stage++, stars -= 5)
            PlayerPrefs.SetInt("starsWonInLevel" + stage, Mathf.Min(stars, 5));
        // Restart so the static settings are loaded from the seeded prefs.
        Restart();

        MenuScene scene = new MenuScene();
        Assert.True(scene.worldsController.lockInfo[0].activeSelf);
        // The lock panel shows at first and is only settled after 2.5 seconds.
        scene.Command("wait 2.5");

        Assert.Equal(unlocks ? "35/45" : "34/45", scene.worldsController.starsInWorlds.worldOneStars.text);
        Assert.Equal(!unlocks, scene.worldsController.lockInfo[0].activeSelf);
        Assert.Equal(unlocks, scene.worldsController.starsCard[0].activeSelf);
        Assert.Equal(unlocks, scene.worldsController.playButtons[0].activeSelf);
        Assert.Equal(unlocks ? 1 : 0, PlayerPrefs.GetInt("worldTwoUnlocked"));
        Assert.Equal(unlocks, scene.Screen().Contains("LevelUnlockSound"));

        // Back from world two, with stars won there: its total is summed, and scrolled to once unlocked
        PlayerPrefs.SetInt("world2StarsWonInLevel3", 3);
        Restart();
        // Opened as if coming from world two: 3 of 50 stars are summed and saved, and the scroll
        // moves to -800 only once world two is unlocked.
        scene = new MenuScene(2);
        Assert.Equal(!unlocks, scene.worldsController.lockInfo[0].activeSelf);
        Assert.Equal("3/50", scene.worldsController.starsInWorlds.worldTwoStars.text);
        Assert.Equal(3, PlayerPrefs.GetInt("starsInWorldTwo"));
        Assert.Equal(unlocks ? -800f : 0f, scene.worldsController.scrollTransform.anchoredPosition.x);
    }

    [Fact]
    public void BannerShrinksAndMovesTheMenus()
    {
        MenuScene scene = new MenuScene();

        scene.Command("banner true");

        AdManager ads = scene.adManager;
        Assert.True(GeneralSettings.bannerShown);
        // With the banner, the logo and world menu shrink to 0.8, and the other parts are moved or
        // resized.
        Assert.Equal(0.8f, ads.logo.transform.localScale.x);
        Assert.Equal(0.8f, ads.worldMenu.transform.localScale.y);
        Assert.Equal(-65f, ads.rectLevel_2.anchoredPosition.y);
        Assert.Equal(50f, ads.exitBtnLngMenu.anchoredPosition.x);
        Assert.Equal(1.4f, ads.crossPromo.localScale.x);
        Assert.Equal(640f, ads.crossPromo.anchoredPosition.x);

        scene.Command("banner no");
        Assert.False(GeneralSettings.bannerShown);
    }
}
