using UnityEngine;

/// <summary>
/// Game state shared by the scripts of a scene.
/// </summary>
public static class Variables
{
    public static bool startGame;                   // The round is running: taps, timers and the win check
    public static bool pauseOn;
    public static bool worldsOn;
    public static bool isZooming;                   // Set by the zoom script, which is not part of this code
    public static bool isMovingZoomedImage;

    // One flag per world; world one is always open.
    public static int[] isWorldUnlocked = { 1, PlayerPrefs.GetInt("worldTwoUnlocked") };
}
