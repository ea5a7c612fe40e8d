/*
 * Runs the level 6 scene on top of GameControllerBaseClass. It chooses between the Playtimer and
 * CountdownTimer coroutines from GeneralSettings.world2CurrentLevel whenever play starts, resumes
 * after a pause, or returns after the video offer is declined. All three entry points repeat the
 * same two-way check, so a stage value matching neither constant starts no timer. EnableCollider
 * consumes hiddenObjectsDictionary one entry per call, mapping the entry's label to a scene object
 * named Object_1 to Object_42 and turning on that object's Collider2D.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Controller for the level 6 scene, which serves two stages
/// (GeneralSettings.world2CurrentLevel): 0 runs an elapsed-time timer and 1 a countdown.
/// </summary>
public class GameControllerLevel6 : GameControllerBaseClass
{
    /// <summary>
    /// Compares world2CurrentLevel with the two enum constants cast to int; any other value falls
    /// through both branches and no timer coroutine starts.
    /// </summary>
    protected override void StartGame()
    {
        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_6)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_6_TA)
        {
            // Shows the starting time before the countdown's first tick.
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            // With the two-digit format just above, minutes 2 and seconds 5 appear as 02:05; a
            // part of 100 or more is not cut, so 125 and 5 show as 125:05.
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Waits until both pause menus are hidden, then resumes the game and the stage's timer.
    /// </summary>
    protected override IEnumerator WaitForPauseMenuToClose()
    {
        // The do-while yields before its first test, so resuming always waits at least one frame
        // even if both menus are already hidden. It then keeps waiting while either menu's own
        // activeSelf flag is on; activeSelf ignores whether a parent object is inactive.
        do
        {
            yield return null;
        }
        while (menus.pauseMenu.activeSelf || menus.penaltyPauseMenu.activeSelf);

        // Both flags are set before a timer starts because StartCoroutine runs the coroutine up to
        // its first yield at once, so that first step already sees startGame true and pauseOn
        // false.
        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_6)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_6_TA)
        {
            // Unlike StartGame, this branch restarts the countdown without first writing timeText.
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Makes the first listed hidden object clickable, then removes it from the list.
    /// </summary>
    public override void EnableCollider()
    {
        // With an empty dictionary the method has no effect, so calls made after every label has
        // been consumed change nothing.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // First() takes whichever entry the dictionary enumerates first. The string switch is
            // exact and case-sensitive, so a key that matches none of these labels enables nothing
            // yet is still removed below.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Volleyball Ball":
                    // Each case needs an active object with exactly this name carrying a
                    // Collider2D. GameObject.Find skips inactive objects and returns null, and a
                    // null object or missing collider throws here, before the removal below runs.
                    GameObject.Find("Object_1").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Headphones":
                    // Labels belong to this scene's numbering: "Headphones" is Object_2 here,
                    // while the level 7 and level 8 controllers send the same label to Object_23
                    // and Object_7.
                    GameObject.Find("Object_2").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pennant":
                    GameObject.Find("Object_3").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pigeon":
                    // Example: if "Pigeon" is the first entry, Object_4's collider turns on and
                    // "Pigeon" leaves the dictionary, so the next call handles whatever entry then
                    // comes first.
                    GameObject.Find("Object_4").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sneaker":
                    GameObject.Find("Object_5").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Globe":
                    GameObject.Find("Object_6").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Traffic Cone":
                    GameObject.Find("Object_7").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Skateboard":
                    GameObject.Find("Object_8").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushroom":
                    GameObject.Find("Object_9").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Airplane":
                    GameObject.Find("Object_10").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Abacus":
                    GameObject.Find("Object_11").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bicycle":
                    GameObject.Find("Object_12").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flower":
                    GameObject.Find("Object_13").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Drum":
                    GameObject.Find("Object_14").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Balloons":
                    GameObject.Find("Object_15").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ship's Wheel":
                    GameObject.Find("Object_16").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lollipop":
                    GameObject.Find("Object_17").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Colored Pencils":
                    GameObject.Find("Object_18").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toy Car":
                    GameObject.Find("Object_19").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teddy Bear":
                    GameObject.Find("Object_20").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Whale":
                    GameObject.Find("Object_21").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toy Train":
                    GameObject.Find("Object_22").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Stick Horse":
                    GameObject.Find("Object_23").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Giraffe":
                    GameObject.Find("Object_24").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wooden Elephant":
                    GameObject.Find("Object_25").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Cream":
                    GameObject.Find("Object_26").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Xylophone":
                    GameObject.Find("Object_27").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ribbon":
                    GameObject.Find("Object_28").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sun":
                    GameObject.Find("Object_29").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bee":
                    GameObject.Find("Object_30").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spinning Top":
                    GameObject.Find("Object_31").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sand Shovel":
                    GameObject.Find("Object_32").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Domino":
                    GameObject.Find("Object_33").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Robot":
                    GameObject.Find("Object_34").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cap":
                    GameObject.Find("Object_35").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tennis Racket":
                    GameObject.Find("Object_36").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Paper Boat":
                    GameObject.Find("Object_37").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bowling Pin":
                    GameObject.Find("Object_38").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pineapple":
                    GameObject.Find("Object_39").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Diving Mask":
                    GameObject.Find("Object_40").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dart Arrows":
                    GameObject.Find("Object_41").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pine Cones":
                    // The last case is Object_42; every label in this switch maps to a distinct
                    // object from Object_1 upward, so no object here is enabled by two labels.
                    GameObject.Find("Object_42").GetComponent<Collider2D>().enabled = true;
                    break;
            }

            // First() is evaluated again; the dictionary has not changed since the switch, so it
            // yields the same entry and the key just handled is the one removed.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    /// <summary>
    /// The player declined the video offer: the stage's timer starts again and gameplay returns.
    /// </summary>
    protected override void VideoForCoinsNo()
    {
        // Restarts only the current stage's timer; with any other stage value no timer starts, yet
        // the gameplay menu below is shown either way.
        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_6)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_6_TA)
        {
            StartCoroutine(CountdownTimer());
        }

        menuManager.ShowMenu(menus.gamePlayMenu);
    }
}
