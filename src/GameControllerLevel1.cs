/*
 * Runs level one by overriding base-class hooks that start the play timer and unlock hidden
 * objects one at a time. StartGame and VideoForCoinsNo always start the Playtimer coroutine, and
 * the pause-resume coroutine starts it only when the current level is LEVEL_1. EnableCollider
 * takes the first entry of the inherited hiddenObjectsDictionary, enables the Collider2D on the
 * scene object mapped to that key, then removes the entry, so repeated calls work through the
 * collection one object per call. The menus, menuManager and hiddenObjectsDictionary members are
 * not declared here and come from GameControllerBaseClass.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Adds no fields of its own; all shared state it reads or changes is inherited or lives in the
/// static Variables and GeneralSettings classes.
/// </summary>
public class GameControllerLevel1 : GameControllerBaseClass
{
    protected override void StartGame()
    {      
        // The timer runs as a coroutine owned by this component, so Unity stops it if this object
        // is destroyed or deactivated.
        StartCoroutine(Playtimer());
    }

    protected override System.Collections.IEnumerator WaitForPauseMenuToClose()
    {
       // The do-while yields before its first check, so the flags below change no earlier than the
       // next frame, even when both pause menus are already closed.
       do
        yield return null;
        while (menus.pauseMenu.activeSelf || menus.penaltyPauseMenu.activeSelf);
        // Both pause menus are inactive by this point, so the game is marked as running and
        // unpaused.
        Variables.startGame = true;
        Variables.pauseOn = false;
        // For any other level value the flags above still change, but no timer is restarted.
        if(GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_1)
            StartCoroutine(Playtimer());
    }

    public override void EnableCollider()
    {
        // On an empty collection nothing happens; without this guard First() would throw
        // InvalidOperationException.
        if (hiddenObjectsDictionary.Count > 0)
        {
           // The key used is whichever entry the collection enumerates first. Matching is exact
           // and case-sensitive, including spaces and the apostrophe. A key with no matching case
           // enables nothing but is still removed below.
           switch (hiddenObjectsDictionary.First().Key)
            {
                case "Maracas":
                    // GameObject.Find matches only active objects by exact name, so each target
                    // object must be active in the scene when this runs.
                    GameObject.Find("Object_1").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trumpet":
                    GameObject.Find("Object_2").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Biscuit":
                    GameObject.Find("Object_3").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Horse Shoe":
                    GameObject.Find("Object_4").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pacifier":
                    GameObject.Find("Object_5").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Accordion":
                    GameObject.Find("Object_6").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Guitar":
                    GameObject.Find("Object_7").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ribbon":
                    GameObject.Find("Object_8").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shark":
                    GameObject.Find("Object_9").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ship's Wheel":
                    GameObject.Find("Object_10").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Waves":
                    GameObject.Find("Object_11").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Watering Can":
                    GameObject.Find("Object_12").GetComponent<Collider2D>().enabled = true;
                    break;
                // This mapping breaks the numeric sequence: Alarm Clock enables Object_14, while
                // Folding Chair below enables Object_13.
                case "Alarm Clock":
                    GameObject.Find("Object_14").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Folding Chair":
                    GameObject.Find("Object_13").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chameleon":
                    GameObject.Find("Object_15").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chess Piece":
                    GameObject.Find("Object_16").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pineapple":
                    GameObject.Find("Object_17").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lobster":
                    GameObject.Find("Object_18").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Billiard Ball":
                    GameObject.Find("Object_19").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Milkshake":
                    GameObject.Find("Object_20").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Drum":
                    GameObject.Find("Object_21").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Octopus":
                    GameObject.Find("Object_22").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teddy Bear":
                    GameObject.Find("Object_23").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Party Time":
                    GameObject.Find("Object_24").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lantern":
                    GameObject.Find("Object_25").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lollipop":
                    GameObject.Find("Object_26").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bicycle":
                    GameObject.Find("Object_27").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Umbrella":
                    GameObject.Find("Object_28").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Watermelon":
                    GameObject.Find("Object_29").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Roses":
                    GameObject.Find("Object_30").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bird House":
                    GameObject.Find("Object_31").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Paper Boat":
                    GameObject.Find("Object_32").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Table Tennis Rackets":
                    GameObject.Find("Object_33").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Colored Pencils":
                    GameObject.Find("Object_34").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Cream":
                    GameObject.Find("Object_35").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Piggy Bank":
                    GameObject.Find("Object_36").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunglasses":
                    GameObject.Find("Object_37").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Beach Ball":
                    GameObject.Find("Object_38").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Crown":
                    GameObject.Find("Object_39").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Windmill":
                    GameObject.Find("Object_40").GetComponent<Collider2D>().enabled = true;
                    break;

            }
            // The handled key is removed so the next call moves on to the following entry. First()
            // is evaluated again here, so this step depends on the collection order staying
            // unchanged since the switch.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    /// <summary>
    /// Handles the player declining the video-for-coins offer: the play timer starts again and
    /// gameplay resumes.
    /// </summary>
    protected override void VideoForCoinsNo()
    {
        StartCoroutine(Playtimer());
        // The gameplay menu is shown after the timer coroutine is started; StartCoroutine runs the
        // coroutine up to its first yield before this line executes.
        menuManager.ShowMenu(menus.gamePlayMenu);
    }
}
