/*
 * Runs the level 7 scene with the same flow as the other level controllers.
 * GeneralSettings.world2CurrentLevel picks Playtimer or CountdownTimer when play starts, when both
 * pause menus have closed, and when the video offer is declined; a value matching neither constant
 * leaves the timers idle. EnableCollider peels one entry off hiddenObjectsDictionary per call and
 * turns on the Collider2D of the matching scene object, here one of 40, Object_1 to Object_40.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Controller for the level 7 scene, which serves two stages
/// (GeneralSettings.world2CurrentLevel): 2 runs an elapsed-time timer and 3 a countdown.
/// </summary>
public class GameControllerLevel7 : GameControllerBaseClass
{
    /// <summary>
    /// Only the LEVEL_7 pair of constants is checked, so this controller starts a timer only when
    /// world2CurrentLevel holds one of those two values.
    /// </summary>
    protected override void StartGame()
    {
        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_7)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_7_TA)
        {
            // Shows the starting time before the countdown's first tick.
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            // timeText uses the "{0:00}:{1:00}" pattern, so minutes 0 and seconds 45 show as 00:45
            // before the countdown coroutine runs its first step.
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Waits until both pause menus are hidden, then resumes the game and the stage's timer.
    /// </summary>
    protected override IEnumerator WaitForPauseMenuToClose()
    {
        // Because the condition is tested after the yield, at least one frame passes before
        // resuming. The loop only ends on a frame where neither the pause menu nor the penalty
        // pause menu is active by its own flag.
        do
        {
            yield return null;
        }
        while (menus.pauseMenu.activeSelf || menus.penaltyPauseMenu.activeSelf);

        // Set before the timer restarts, since StartCoroutine executes the coroutine's opening
        // part immediately and that part runs with these values already in place.
        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_7)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_7_TA)
        {
            // This resume path restarts the countdown without the timeText write that StartGame
            // does.
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Makes the first listed hidden object clickable, then removes it from the list.
    /// </summary>
    public override void EnableCollider()
    {
        // Nothing happens on an empty dictionary, so the method can still be called after every
        // label is used.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Matching is on the first enumerated key only, by exact case-sensitive string
            // comparison. The labels here are this scene's own and are numbered differently from
            // the level 6 list even where names repeat.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Waves":
                    // GameObject.Find only sees active objects; if "Object_1" is inactive, missing
                    // or has no Collider2D, this line throws and the dictionary entry stays in
                    // place.
                    GameObject.Find("Object_1").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lantern":
                    GameObject.Find("Object_2").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Domino":
                    // Example: "Domino" turns on Object_3 here, while the level 6 controller maps
                    // "Domino" to Object_33, so a label's object number cannot be carried from one
                    // scene to another.
                    GameObject.Find("Object_3").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Penguin":
                    GameObject.Find("Object_4").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dice":
                    GameObject.Find("Object_5").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pineapple":
                    // Another shared label: "Pineapple" is Object_6 in this scene but Object_39 in
                    // level 6 and Object_28 in level 9.
                    GameObject.Find("Object_6").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coffee":
                    GameObject.Find("Object_7").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Croissant":
                    GameObject.Find("Object_8").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pumpkin":
                    GameObject.Find("Object_9").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trumpet":
                    GameObject.Find("Object_10").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Octopus":
                    GameObject.Find("Object_11").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Watch":
                    GameObject.Find("Object_12").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Apple":
                    GameObject.Find("Object_13").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Drum":
                    GameObject.Find("Object_14").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Seashell":
                    GameObject.Find("Object_15").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Skateboard":
                    GameObject.Find("Object_16").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gramophone":
                    GameObject.Find("Object_17").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Juice":
                    GameObject.Find("Object_18").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Basketball Basket":
                    GameObject.Find("Object_19").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flowers":
                    GameObject.Find("Object_20").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Cream":
                    GameObject.Find("Object_21").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clothes Hanger":
                    GameObject.Find("Object_22").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Headphones":
                    GameObject.Find("Object_23").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushroom":
                    GameObject.Find("Object_24").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Disco Ball":
                    GameObject.Find("Object_25").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Billiard Ball":
                    GameObject.Find("Object_26").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Banana":
                    GameObject.Find("Object_27").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mouse Trap":
                    GameObject.Find("Object_28").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baseball Bat":
                    GameObject.Find("Object_29").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chess Piece":
                    GameObject.Find("Object_30").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ghost":
                    GameObject.Find("Object_31").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Belt":
                    GameObject.Find("Object_32").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Corn":
                    GameObject.Find("Object_33").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Camera":
                    GameObject.Find("Object_34").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunglasses":
                    GameObject.Find("Object_35").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cupcake":
                    GameObject.Find("Object_36").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ant":
                    GameObject.Find("Object_37").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clef":
                    GameObject.Find("Object_38").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hamburger":
                    GameObject.Find("Object_39").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kids Drawing":
                    GameObject.Find("Object_40").GetComponent<Collider2D>().enabled = true;
                    // The switch ends at Object_40, two fewer objects than the level 6, 8 and 9
                    // controllers handle; a key outside these 40 labels enables nothing.
                    break;
            }

            // The second First() call sees the unchanged dictionary and returns the same key, so
            // exactly the entry just switched on is dropped, whether or not a case matched.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    /// <summary>
    /// The player declined the video offer: the stage's timer starts again and gameplay returns.
    /// </summary>
    protected override void VideoForCoinsNo()
    {
        // On declining the video, the matching timer restarts and then the gameplay menu is shown;
        // with an unmatched stage value only the menu appears.
        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_7)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_7_TA)
        {
            StartCoroutine(CountdownTimer());
        }

        menuManager.ShowMenu(menus.gamePlayMenu);
    }
}
