/*
 * Plays whole level scenes through the SceneTest helpers. Each test loads a stage with Load,
 * drives it with tap, wait, pause, hint and menu commands, then checks the clock text, the current
 * menu, the static progress in GeneralSettings and Variables, and what PlayerPrefs holds. Each
 * test starts from a fresh install, so coin, point and round checks compare only against what that
 * test's own rounds wrote. Restart is used where saved prefs must be read back as on a new start
 * of the program.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs of the level scenes, played through the Player's scene.
/// </summary>
public class LevelTests : SceneTest
{
    /// <summary>
    /// Stage words used in the prefs keys, indexed by level - 1, so level 7 builds
    /// "pointsInLevelSeven" and "levelSevenGameNumber".
    /// </summary>
    static readonly string[] stageNames = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" };

    [Theory]
    [InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)]
    [InlineData(6)] [InlineData(7)] [InlineData(8)] [InlineData(9)] [InlineData(10)]
    public void ClassicRoundIsWonAndSaved(int level)
    {
        LevelScene scene = Load(level);
        // A fresh round lists four words at once.
        Assert.Equal(4, Listed(scene).Length);

        WinRound(scene, 4);

        string name = stageNames[level - 1];
        // At 10,000 or more per find, four finds make at least 40,000.
        Assert.True(scene.controller.pointsSum >= 40000);
        // Winning the first round saves the next round number, 2.
        Assert.Equal(2, PlayerPrefs.GetInt("level" + name + "GameNumber"));
        Assert.Equal(scene.controller.pointsSum, PlayerPrefs.GetInt("pointsInLevel" + name));
        // Coins come only from this win, since the install starts with none.
        Assert.Equal(GeneralSettings.coinsAddedOnEndOfLevel, PlayerPrefs.GetInt("coins"));
        Assert.False(scene.level.gameObject.activeSelf);
    }

    [Fact]
    public void TimeAttackEndsAtZeroWithItsPointsUnderTheTaKey()
    {
        // Time attack on stage 7 starts with 90 seconds, shown as 01:30.
        LevelScene scene = Load(7, timeAttack: true);
        Assert.Equal("01:30", scene.controller.timeText.text);
        FindOne(scene);
        FindOne(scene);
        // After 60 seconds, 30 are left and the round is still running.
        Do(scene, "wait 60");
        Assert.Equal("00:30", scene.controller.timeText.text);
        Assert.False(scene.controller.menus.highScoreMenu.activeSelf);

        Do(scene, "wait 30.5", "pause", "resume", "wait 1.5");     // A pause after the end pays nothing more

        // 30.5 + 1.5 more seconds run past zero, yet the clock stops at 00:00 and the round ends.
        Assert.Equal("00:00", scene.controller.timeText.text);
        Assert.True(scene.controller.menus.highScoreMenu.activeSelf);
        // Two quick finds at X1 and X2 make 10,000 + 20,000 = 30,000. This total goes under the TA
        // key, and the classic key stays at 0.
        Assert.Equal(30000, PlayerPrefs.GetInt("pointsInLevelSevenTA"));
        Assert.Equal(GeneralSettings.coinsAddedOnEndOfLevel, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("pointsInLevelSeven"));
        Assert.Equal(1, GeneralSettings.world2GameNumberInLevel[(int)Enums.WorldTwoLevels.LEVEL_7_TA]);
    }

    [Fact]
    public void PauseHoldsTheTimerAndResumeGoesOn()
    {
        LevelScene scene = Load(1);
        // Two seconds played, then three paused, so the clock shows only the two played.
        Do(scene, "wait 2", "pause", "wait 3");
        Assert.Equal("00:02", scene.controller.timeText.text);
        Assert.Equal("PauseMenu", scene.controller.menuManager.currentMenu.name);
        FindOne(scene);
        // A tap while paused finds nothing, so the found count stays at 0.
        Assert.Equal(0, scene.controller.numberOfHiddenObjects);

        Do(scene, "resume", "wait 2");

        Assert.Equal("00:04", scene.controller.timeText.text);
        FindOne(scene);
        Assert.Equal(1, scene.controller.numberOfHiddenObjects);
    }

    [Fact]
    public void WrongTapsInARowBringThePenaltyPause()
    {
        LevelScene scene = Load(4, timeAttack: true);
        // Three background taps in a row bring the penalty pause, which clears the start flag.
        Do(scene, "wait 1", "tap background", "tap background", "tap background");
        Assert.Equal("PenaltyPauseMenu", scene.controller.menuManager.currentMenu.name);
        Assert.False(Variables.startGame);
        Do(scene, "wait 2");
        // The clock holds during the penalty: it still shows the one second played before it.
        Assert.Equal("01:29", scene.controller.timeText.text);

        // By 3.5 seconds into the penalty, play has come back.
        Do(scene, "wait 1.5");

        Assert.Equal("GamePlayMenu", scene.controller.menuManager.currentMenu.name);
        Assert.True(Variables.startGame);
        Do(scene, "wait 2");
        // The clock then runs again, from 01:29 to 01:27 in two seconds.
        Assert.Equal("01:27", scene.controller.timeText.text);
    }

    [Fact]
    public void HintMarksAListedObjectForItsPrice()
    {
        // 130 coins, so one paid hint leaves 70.
        GeneralSettings.coins = 130;
        // Built without Load, so the round has not started when the first hint is pressed.
        LevelScene scene = new LevelScene(5, false);
        Do(scene, "hint", "wait 1.1");     // Before the round starts nothing is listed
        Assert.Equal(130, GeneralSettings.coins);

        Do(scene, "hint", "hint");         // The second press has the same mark to show

        // Only one price is paid across the two presses: 130 - 60 = 70, and it is saved.
        Assert.Equal(70, PlayerPrefs.GetInt("coins"));
        Assert.True(scene.controller.hint.activeSelf);
        // The marked object is the one at the hint's x position, and it must be one of the listed
        // words.
        GameObject marked = scene.objects.Single(o => o.transform.position.x == scene.controller.hint.transform.position.x);
        Assert.Contains(marked.GetComponent<HiddenObject>().hiddenObjectName, Listed(scene));
        FindOne(scene);
        // After the next find the mark is no longer shown.
        Assert.False(scene.controller.hint.activeSelf);
    }

    [Fact]
    public void HintWithTooFewCoinsOffersAVideoAndNoGoesBackToPlay()
    {
        // 59 coins is one short of the 60 a hint costs (130 - 70 above).
        GeneralSettings.coins = 59;
        LevelScene scene = Load(1);
        Do(scene, "wait 1", "hint", "wait 3");
        Assert.Equal("VideoForCoinsMenu", scene.controller.menuManager.currentMenu.name);
        // The video offer holds the clock at 00:01 through the three seconds.
        Assert.Equal("00:01", scene.controller.timeText.text);
        Assert.Equal(59, GeneralSettings.coins);

        // Answering no goes back to play with the pause flag off and the clock running again.
        Do(scene, "no", "wait 2");

        Assert.Equal("GamePlayMenu", scene.controller.menuManager.currentMenu.name);
        Assert.False(Variables.pauseOn);
        Assert.Equal("00:03", scene.controller.timeText.text);
    }

    [Fact]
    public void StarsAreAwardedAndTheBestIsKept()
    {
        LevelScene scene = Load(6);
        WinRound(scene, 4);                                     // 10,000 + 20,000 + 30,000 + 40,000
        // 100,000 points earn four stars.
        Assert.Equal(4, scene.highScore.stars.Count(star => star.activeSelf));
        Assert.Equal("100000", scene.highScore.pointsText.text);

        scene = Load(6);
        for (int i = 0; i < 6; i++)
        {
            FindOne(scene);
            Do(scene, "wait 4");                                // Past the combo time: 60,000
        }
        Do(scene, "wait 2");

        // 60,000 points earn two stars, but the saved stars keep the earlier best of 4, read back
        // the same after a restart.
        Assert.Equal(2, scene.highScore.stars.Count(star => star.activeSelf));
        Assert.Equal(4, GeneralSettings.world2StarsWonInLevel[(int)Enums.WorldTwoLevels.LEVEL_6]);
        Restart();
        Assert.Equal(4, GeneralSettings.world2StarsWonInLevel[(int)Enums.WorldTwoLevels.LEVEL_6]);
    }

    [Fact]
    public void ProgressIsReadBackAfterARestart()
    {
        LevelScene scene = Load(3);
        WinRound(scene, 4);
        int points = scene.controller.pointsSum;

        // The round won, prefs saved and read back, and statics reloaded before stage 3 loads
        // again.
        Restart();
        scene = Load(3);

        // Round 2, the first round's points and its coins all come back from the prefs.
        Assert.Equal(2, GeneralSettings.gameNumberInLevel[(int)Enums.WorldOneLevels.LEVEL_3]);
        Assert.Equal(points, GeneralSettings.points[(int)Enums.WorldOneLevels.LEVEL_3]);
        Assert.Equal(GeneralSettings.coinsAddedOnEndOfLevel, GeneralSettings.coins);
        Assert.Equal(2, scene.controller.hiddenObjectsDictionary.Count);     // Six objects, four listed
        // Round 2's six objects won saves round 3.
        WinRound(scene, 6);
        Assert.Equal(3, PlayerPrefs.GetInt("levelThreeGameNumber"));
    }
}
