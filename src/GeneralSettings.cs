using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Progress and settings shared by the scenes. What the levels save is read back here, under the
/// same PlayerPrefs keys, when the class loads.
/// </summary>
public static class GeneralSettings
{
    // PlayerPrefs names of the stages, in the order of Enums.WorldOneLevels and Enums.WorldTwoLevels
    static string[] worldOneNames = { "One", "Two", "TwoTA", "Three", "ThreeTA", "Four", "FourTA", "Five", "FiveTA" };
    static string[] worldTwoNames = { "Six", "SixTA", "Seven", "SevenTA", "Eight", "EightTA", "Nine", "NineTA", "Ten", "TenTA" };

    public static int currentWorld;
    public static int currentLevel;                 // Stage in world one (Enums.WorldOneLevels)
    public static int world2CurrentLevel;           // Stage in world two (Enums.WorldTwoLevels)

    public const int numberOfUnlockedLevelInWorldOne = 9;
    public const int numberOfUnlockedLevelInWorldTwo = 10;

    public const int coinsAddedOnEndOfLevel = 20;
    public static int coins = PlayerPrefs.GetInt("coins");
    public static bool bannerShown;

    public static int[] gameNumberInLevel = GameNumbers(worldOneNames);
    public static int[] world2GameNumberInLevel = GameNumbers(worldTwoNames);
    public static int[] points = Load(worldOneNames, "pointsInLevel");
    public static int[] world2Points = Load(worldTwoNames, "pointsInLevel");
    public static int[] starsWonInLevel = Stars("starsWonInLevel", worldOneNames.Length);   // Saved by HighScoreMenu
    public static int[] world2StarsWonInLevel = Stars("world2StarsWonInLevel", worldTwoNames.Length);
    public static int[] starsInWorld = { PlayerPrefs.GetInt("starsInWorldOne"), PlayerPrefs.GetInt("starsInWorldTwo") };

    // Objects carried over to the next game of a level, and objects already played in it
    public static List<string> keysToRepeatLevelOne = new List<string>(), keysToNotRepeatLevelOne = new List<string>();
    public static List<string> keysToRepeatLevelTwo = new List<string>(), keysToNotRepeatLevelTwo = new List<string>();
    public static List<string> keysToRepeatLevelThree = new List<string>(), keysToNotRepeatLevelThree = new List<string>();
    public static List<string> keysToRepeatLevelFour = new List<string>(), keysToNotRepeatLevelFour = new List<string>();
    public static List<string> keysToRepeatLevelFive = new List<string>(), keysToNotRepeatLevelFive = new List<string>();
    public static List<string> keysToRepeatLevelSix = new List<string>(), keysToNotRepeatLevelSix = new List<string>();
    public static List<string> keysToRepeatLevelSeven = new List<string>(), keysToNotRepeatLevelSeven = new List<string>();
    public static List<string> keysToRepeatLevelEight = new List<string>(), keysToNotRepeatLevelEight = new List<string>();
    public static List<string> keysToRepeatLevelNine = new List<string>(), keysToNotRepeatLevelNine = new List<string>();
    public static List<string> keysToRepeatLevelTen = new List<string>(), keysToNotRepeatLevelTen = new List<string>();

    static int[] Load(string[] names, string prefix)
    {
        int[] values = new int[names.Length];
        for (int i = 0; i < names.Length; i++)
            values[i] = PlayerPrefs.GetInt(prefix + names[i]);
        return values;
    }

    static int[] Stars(string prefix, int count)
    {
        int[] values = new int[count];
        for (int i = 0; i < count; i++)
            values[i] = PlayerPrefs.GetInt(prefix + i);
        return values;
    }

    // A time-attack stage always plays game 1, because its win checks for 1
    static int[] GameNumbers(string[] names)
    {
        int[] values = new int[names.Length];
        for (int i = 0; i < names.Length; i++)
            values[i] = names[i].EndsWith("TA") ? 1 : PlayerPrefs.GetInt("level" + names[i] + "GameNumber", 1);
        return values;
    }
}
