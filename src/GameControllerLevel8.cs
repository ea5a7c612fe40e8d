/*
 * Runs the level 8 scene, deciding from GeneralSettings.world2CurrentLevel whether play uses the
 * Playtimer or CountdownTimer coroutine. It makes this choice at three entry points: game start,
 * return from the pause menus, and a declined video offer. Each entry point checks only the
 * LEVEL_8 pair, so another stage value starts no timer. EnableCollider takes the first entry of
 * hiddenObjectsDictionary, switches on the Collider2D of the scene object mapped to its label,
 * Object_1 to Object_42, and drops that entry.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Controller for the level 8 scene, which serves two stages
/// (GeneralSettings.world2CurrentLevel): 4 runs an elapsed-time timer and 5 a countdown.
/// </summary>
public class GameControllerLevel8 : GameControllerBaseClass
{
    /// <summary>
    /// The countdown stage writes its starting time into timeText before starting; the elapsed-time
    /// stage starts its coroutine directly.
    /// </summary>
    protected override void StartGame()
    {
        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_8)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_8_TA)
        {
            // Shows the starting time before the countdown's first tick.
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            // The "00" parts pad to two digits, so minutes 1 and seconds 30 read 01:30 at the
            // moment the countdown begins.
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Waits until both pause menus are hidden, then resumes the game and the stage's timer.
    /// </summary>
    protected override IEnumerator WaitForPauseMenuToClose()
    {
        // Waits one frame before testing, then keeps waiting frame by frame while pauseMenu or
        // penaltyPauseMenu is active by its own activeSelf flag. Closing only one of the two menus
        // does not resume play.
        do
        {
            yield return null;
        }
        while (menus.pauseMenu.activeSelf || menus.penaltyPauseMenu.activeSelf);

        // These flags are written before StartCoroutine, which runs the timer up to its first
        // yield on the spot, so that run sees the game as started and unpaused.
        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_8)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_8_TA)
        {
            // No timeText write on this path, unlike StartGame.
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Makes the first listed hidden object clickable, then removes it from the list.
    /// </summary>
    public override void EnableCollider()
    {
        // With an empty dictionary the method has no effect, so calls after all 42 labels are
        // consumed change nothing.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Only the first enumerated entry is handled per call, and a label is matched exactly,
            // so "Sneakers" here will not match a key spelled "Sneaker" as in the level 6 list.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Crab":
                    // For every case, an active object of this exact name with a Collider2D must
                    // exist. Find returns null for inactive or absent objects, and the resulting
                    // exception stops the call before the entry is removed.
                    GameObject.Find("Object_1").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Palm Tree":
                    GameObject.Find("Object_2").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Message in a Bottle":
                    // Example: a first key of "Message in a Bottle" enables Object_3 in this
                    // scene, whereas the level 9 controller sends the same label to Object_40.
                    GameObject.Find("Object_3").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tomato":
                    GameObject.Find("Object_4").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Guitar":
                    GameObject.Find("Object_5").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Beetle":
                    GameObject.Find("Object_6").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Headphones":
                    // Shared label again: "Headphones" is Object_7 here, Object_2 in level 6 and
                    // Object_23 in level 7.
                    GameObject.Find("Object_7").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Star":
                    GameObject.Find("Object_8").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Colorful Fish":
                    GameObject.Find("Object_9").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Megaphone":
                    GameObject.Find("Object_10").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lizard":
                    GameObject.Find("Object_11").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunglasses":
                    GameObject.Find("Object_12").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mug":
                    GameObject.Find("Object_13").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trophy":
                    GameObject.Find("Object_14").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Crown":
                    GameObject.Find("Object_15").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sheep Sticker":
                    GameObject.Find("Object_16").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Donut":
                    GameObject.Find("Object_17").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Orange":
                    GameObject.Find("Object_18").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cabbage":
                    GameObject.Find("Object_19").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Football":
                    GameObject.Find("Object_20").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pumpkin":
                    GameObject.Find("Object_21").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sneakers":
                    GameObject.Find("Object_22").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rubber Duck":
                    GameObject.Find("Object_23").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Billiard Ball":
                    GameObject.Find("Object_24").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Watermelon":
                    GameObject.Find("Object_25").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clew":
                    GameObject.Find("Object_26").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Swimfins":
                    GameObject.Find("Object_27").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tesla Ball":
                    GameObject.Find("Object_28").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chess Piece":
                    GameObject.Find("Object_29").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flowers":
                    GameObject.Find("Object_30").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Piano":
                    GameObject.Find("Object_31").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Swan":
                    GameObject.Find("Object_32").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Balloon Dog":
                    GameObject.Find("Object_33").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Globe":
                    GameObject.Find("Object_34").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cactus":
                    GameObject.Find("Object_35").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Giraffe":
                    GameObject.Find("Object_36").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dice":
                    GameObject.Find("Object_37").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dart Board":
                    GameObject.Find("Object_38").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shark":
                    GameObject.Find("Object_39").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plush Bird":
                    GameObject.Find("Object_40").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Balloon":
                    GameObject.Find("Object_41").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bicycle Helmet":
                    // The switch covers 42 labels, Object_1 to Object_42, each label tied to its
                    // own object.
                    GameObject.Find("Object_42").GetComponent<Collider2D>().enabled = true;
                    break;
            }

            // Calling First() a second time returns the same entry because nothing changed the
            // dictionary in between, so one call removes one entry even when no case matched and
            // no collider turned on.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    /// <summary>
    /// The player declined the video offer: the stage's timer starts again and gameplay returns.
    /// </summary>
    protected override void VideoForCoinsNo()
    {
        // Declining the video restarts the current stage's timer, if any; the gameplay menu is
        // shown afterwards in every case.
        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_8)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_8_TA)
        {
            StartCoroutine(CountdownTimer());
        }

        menuManager.ShowMenu(menus.gamePlayMenu);
    }
}
