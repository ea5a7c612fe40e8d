/*
 * Checks the rules the level tests rest on, mostly on one stage each. These are the objects
 * carried from round to round on stage 8, the round number stopping at six, the combo multiplier
 * rising and lapsing, and which taps count as wrong. InPlay joins the listed names with those
 * still waiting in the dictionary, so its count is the round's total objects.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the level jobs rest on.
/// </summary>
public class RuleTests : SceneTest
{
    // Objects in play this round: the four listed and those still waiting in the dictionary
    static List<string> InPlay(LevelScene scene)
    {
        return Listed(scene).Concat(scene.controller.hiddenObjectsDictionary.Keys).ToList();
    }

    [Fact]
    public void NextRoundCarriesTwoObjectsOverAndRepeatsNoOther()
    {
        LevelScene scene = Load(8);
        List<string> first = InPlay(scene);
        // The keys to repeat are copied at the start of round 1, before it is played.
        List<string> carried = new List<string>(GeneralSettings.keysToRepeatLevelEight);
        WinRound(scene, 4);

        scene = Load(8);
        List<string> second = InPlay(scene);

        // Round 2 has six objects: every carried key, and none of round 1's other objects.
        Assert.Equal(6, second.Count);
        Assert.Subset(second.ToHashSet(), carried.ToHashSet());
        Assert.Empty(second.Except(carried).Intersect(first));
        WinRound(scene, 6);
        // Round 3 left unfinished again and again still has its 8 objects
        for (int i = 0; i < 6; i++)
            Assert.Equal(8, InPlay(Load(8)).Count);
    }

    [Theory]
    [InlineData(1)]     // Round 6 is set to 6 again
    [InlineData(2)]     // Round 6 is only raised below 6
    public void GameNumberStaysAtSix(int level)
    {
        // Index 0 is stage 1 and index 1 is stage 2, each set to round 6, which plays 12 objects.
        GeneralSettings.gameNumberInLevel[level == 1 ? 0 : 1] = 6;
        LevelScene scene = Load(level);
        Assert.Equal(12, InPlay(scene).Count);

        WinRound(scene, 12);

        // After the win, the static and the saved round number both stay at 6.
        Assert.Equal(6, GeneralSettings.gameNumberInLevel[level == 1 ? 0 : 1]);
        Assert.Equal(6, PlayerPrefs.GetInt(level == 1 ? "levelOneGameNumber" : "levelTwoGameNumber"));
    }

    [Fact]
    public void ComboRaisesTheMultiplierUpToSixAndExpires()
    {
        GeneralSettings.world2GameNumberInLevel[(int)Enums.WorldTwoLevels.LEVEL_10] = 5;
        LevelScene scene = Load(10);
        string shown = "";
        // Seven finds with no wait between them.
        for (int i = 0; i < 7; i++)
        {
            FindOne(scene);
            shown += scene.controller.bingos.bingoMultiplierText.text;
        }
        // The multiplier rises by one per quick find and stops at 6, so the points are 10,000 × 27
        // = 270,000.
        Assert.Equal("X1X2X3X4X5X6X6", shown);
        Assert.Equal(10000 * (1 + 2 + 3 + 4 + 5 + 6 + 6), scene.controller.pointsSum);

        // 3.1 seconds without a find ends the combo, and the next find is back at X1.
        Do(scene, "wait 3.1");
        Assert.False(scene.controller.combos.isCombo);
        FindOne(scene);
        Assert.Equal("X1", scene.controller.bingos.bingoMultiplierText.text);
    }

    [Fact]
    public void BackgroundTapsCountAsWrongAndButtonTapsAreIgnored()
    {
        LevelScene scene = Load(9);
        // Hint button taps are never wrong taps. A find clears the wrong-tap count, so two more
        // background taps leave play running. A button tap between them does not clear it.
        Do(scene, "tap ButtonHint", "tap ButtonHint", "tap ButtonHint", "tap background", "tap background");
        FindOne(scene);
        Do(scene, "tap background", "tap background", "tap ButtonHint");
        Assert.Equal("GamePlayMenu", scene.controller.menuManager.currentMenu.name);
        // Only the find scores: 10,000 at X1.
        Assert.Equal(10000, scene.controller.pointsSum);

        // The third background tap since the find brings the penalty.
        Do(scene, "tap background");

        Assert.Equal("PenaltyPauseMenu", scene.controller.menuManager.currentMenu.name);
    }
}
