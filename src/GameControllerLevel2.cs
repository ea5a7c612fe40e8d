/*
 * Runs level 2 of the first world in either its plain mode or its time-trial mode, choosing by
 * GeneralSettings.currentLevel, and unlocks hidden objects in the order of a shared collection.
 * StartGame, the wait for the pause menus to close and VideoForCoinsNo each compare that setting
 * with LEVEL_2 and LEVEL_2_TA, so every path back into play restarts the matching timer, Playtimer
 * or CountdownTimer. EnableCollider reads and then deletes the first entry of
 * hiddenObjectsDictionary, mapping its name to one of the scene objects Object_1 to Object_42 and
 * turning on that object's 2D collider.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Everything this class touches beyond the static settings and flags, including timeText, minutes,
/// seconds, menus, menuManager and hiddenObjectsDictionary, is inherited from
/// GameControllerBaseClass.
/// </summary>
public class GameControllerLevel2 : GameControllerBaseClass {

    /// <summary>
    /// Reads the world one level setting, not the world two one used by level 10; with any value
    /// other than LEVEL_2 or LEVEL_2_TA neither timer starts.
    /// </summary>
    protected override void StartGame()
    {
        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_2) {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_2_TA) {
            // Puts an initial value on screen before the countdown ticks, so with minutes 1 and
            // seconds 30 it reads "01:30".
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Waits frame by frame until neither the pause menu nor the penalty pause menu is active, then
    /// marks the game as started and unpaused before restarting the timer.
    /// </summary>
    protected override IEnumerator WaitForPauseMenuToClose() {
        // The yield comes before the test, so at least one frame passes even if both menus are
        // already closed when the coroutine starts.
        do
        {
            yield return null;
        } while (menus.pauseMenu.activeSelf || menus.penaltyPauseMenu.activeSelf);
        
        // These flags are set before the level check, so they are reset even when no timer
        // restarts.
        Variables.startGame = true;
        Variables.pauseOn = false;
        
        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_2) {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_2_TA) {
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Each call handles at most one hidden object, always the first entry left in the collection,
    /// and removes it afterwards; an empty collection makes the call a no-op.
    /// </summary>
    public override void EnableCollider() {
       
        if (hiddenObjectsDictionary.Count > 0) {

            // The string switch is an exact, case-sensitive match, so a key spelled differently
            // from these cases enables nothing yet is still removed.
            switch (hiddenObjectsDictionary.First().Key) {
                // Example: if "Apple" is first, Object_1 gets its collider enabled and "Apple" is
                // removed, leaving the next entry for the following call.
                case "Apple":
                    // Find only sees active objects; a missing or inactive Object_1, or one with
                    // no Collider2D, makes this line throw before the entry is removed.
                    GameObject.Find("Object_1").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Folding Chair":
                    GameObject.Find("Object_2").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baseball Bat":
                    GameObject.Find("Object_3").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dart Board":
                    GameObject.Find("Object_4").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wind Turbine":
                    GameObject.Find("Object_5").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Punching Bag":
                    GameObject.Find("Object_6").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Skateboard":
                    GameObject.Find("Object_7").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Football":
                    GameObject.Find("Object_8").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Telephone":
                    GameObject.Find("Object_9").GetComponent<Collider2D>().enabled = true;
                    break;
                // The same name can point to a different object per level: "Guitar" is Object_10
                // here but Object_36 in level 10.
                case "Guitar":
                    GameObject.Find("Object_10").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Belt":
                    GameObject.Find("Object_11").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bagminton Rackets":
                    GameObject.Find("Object_12").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baseball Glove":
                    GameObject.Find("Object_13").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pan Flute":
                    GameObject.Find("Object_14").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lantern":
                    GameObject.Find("Object_15").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Red Scarf":
                    GameObject.Find("Object_16").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Globe":
                    GameObject.Find("Object_17").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Popcorn":
                    GameObject.Find("Object_18").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dreamcatcher":
                    GameObject.Find("Object_19").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Zip line":
                    GameObject.Find("Object_20").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Skates":
                    GameObject.Find("Object_21").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teddy Bear":
                    GameObject.Find("Object_22").GetComponent<Collider2D>().enabled = true;
                    break;              
                case "Ship's Wheel":
                    GameObject.Find("Object_23").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ribbon":
                    GameObject.Find("Object_24").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Magazines":
                    GameObject.Find("Object_25").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clef":
                    GameObject.Find("Object_26").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Seaplane":
                    GameObject.Find("Object_27").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Radio":
                    GameObject.Find("Object_28").GetComponent<Collider2D>().enabled = true;
                    break;
                // "Bell" is Object_29 in this level, while the level 10 table maps the same name
                // to Object_31.
                case "Bell":
                    GameObject.Find("Object_29").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Balloon":
                    GameObject.Find("Object_30").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Monkey":
                    GameObject.Find("Object_31").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Glasses":                    
                    GameObject.Find("Object_32").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Loupe":
                    GameObject.Find("Object_33").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bunny":
                    GameObject.Find("Object_34").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Colored Pencils":
                    GameObject.Find("Object_35").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    GameObject.Find("Object_36").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Parchment":
                    GameObject.Find("Object_37").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bird House":
                    GameObject.Find("Object_38").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Keys":
                    GameObject.Find("Object_39").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Alarm Clock":
                    GameObject.Find("Object_40").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladybug":
                    GameObject.Find("Object_41").GetComponent<Collider2D>().enabled = true;
                    break;
                // The 42nd and final case; objects are numbered in case order, so nothing beyond
                // Object_42 can be enabled by this method.
                case "Bottle Cap":
                    GameObject.Find("Object_42").GetComponent<Collider2D>().enabled = true;
                    break;
            }
            
            // The first key is read again; the collection is not changed by this method between
            // the switch and this line, so the entry just handled is the one deleted.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
    
    /// <summary>
    /// Restarts the timer that matches the current world one level and then shows the gameplay
    /// menu; the menu appears even when neither level value matches.
    /// </summary>
    protected override void VideoForCoinsNo() {
        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_2) {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_2_TA) {
            StartCoroutine(CountdownTimer());
        }
        menuManager.ShowMenu(menus.gamePlayMenu);
    }
}
