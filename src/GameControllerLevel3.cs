/*
 * Runs level 3 of the first world in its plain or time-trial mode, picked by
 * GeneralSettings.currentLevel, and enables hidden objects one by one. StartGame, the pause-menu
 * wait and VideoForCoinsNo share the same level test, comparing the setting with LEVEL_3 and
 * LEVEL_3_TA, so each restarts either Playtimer or CountdownTimer to match. EnableCollider takes
 * the first entry of the shared hiddenObjectsDictionary, enables the Collider2D of the scene
 * object that its name maps to, and then removes that entry so the next call moves on.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only level-specific behaviour lives here; the timer coroutines, menus, clock text and
/// hidden-object collection are inherited from GameControllerBaseClass.
/// </summary>
public class GameControllerLevel3 : GameControllerBaseClass {

    /// <summary>
    /// A level value other than LEVEL_3 or LEVEL_3_TA leaves both timers stopped and the clock text
    /// as it was.
    /// </summary>
    protected override void StartGame()
    {
        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_3) {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_3_TA) {
            // Shows a starting time before the countdown runs, so with minutes 0 and seconds 30
            // the text is "00:30".
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Polls each frame until both pause menus are hidden, then resets the start and pause flags
    /// and restarts the timer for this level's mode.
    /// </summary>
    protected override IEnumerator WaitForPauseMenuToClose() {
        // The do-while form means the first check happens only after one frame has passed.
        do
        {
            yield return null;
        } while (menus.pauseMenu.activeSelf || menus.penaltyPauseMenu.activeSelf);
        
        // The flags are reset whether or not a timer restarts below.
        Variables.startGame = true;
        Variables.pauseOn = false;
        
        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_3) {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_3_TA) {
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Each call turns on at most one collider and removes the entry it used, so the collection
    /// shrinks by one per call until it is empty, after which calls do nothing.
    /// </summary>
    public override void EnableCollider() {
       
        if (hiddenObjectsDictionary.Count > 0) {

            // Names are compared exactly and case-sensitively; a name with no case here enables
            // nothing but is still removed.
            switch (hiddenObjectsDictionary.First().Key) {
                // Example: with "Radio" first, Object_1's collider is enabled and "Radio" removed,
                // so the following call handles the next entry.
                case "Radio":
                    // Find returns only active objects; if Object_1 is absent, inactive or has no
                    // Collider2D, this line throws and the entry stays in the collection.
                    GameObject.Find("Object_1").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Waves":
                    GameObject.Find("Object_2").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teddy Bear":
                    GameObject.Find("Object_3").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toy Car":
                    GameObject.Find("Object_4").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cocktail":
                    GameObject.Find("Object_5").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trophy":
                    GameObject.Find("Object_6").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Airplane":
                    GameObject.Find("Object_7").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shark":
                    GameObject.Find("Object_8").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Puzzle":
                    GameObject.Find("Object_9").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Juice":
                    GameObject.Find("Object_10").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Violin":
                    GameObject.Find("Object_11").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Volleyball Ball":
                    GameObject.Find("Object_12").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fan":
                    GameObject.Find("Object_13").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sand Shovel":
                    GameObject.Find("Object_14").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Octopus":
                    GameObject.Find("Object_15").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ship's Wheel":
                    GameObject.Find("Object_16").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Towel":
                    GameObject.Find("Object_17").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pineapple":
                    GameObject.Find("Object_18").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chameleon":
                    GameObject.Find("Object_19").GetComponent<Collider2D>().enabled = true;
                    break;
                // "Coconut" maps to Object_20 in this level but to Object_16 in level 10, so each
                // level's table must match its own scene.
                case "Coconut":
                    GameObject.Find("Object_20").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Seashell":
                    GameObject.Find("Object_21").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Comb":
                    GameObject.Find("Object_22").GetComponent<Collider2D>().enabled = true;
                    break;              
                case "Anchor":
                    GameObject.Find("Object_23").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clothespin":
                    GameObject.Find("Object_24").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Starfish":
                    GameObject.Find("Object_25").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Swimfins":
                    GameObject.Find("Object_26").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cap":
                    GameObject.Find("Object_27").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bag":
                    GameObject.Find("Object_28").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baseball Bat":
                    GameObject.Find("Object_29").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flip Flops":
                    GameObject.Find("Object_30").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Paper Boat":
                    GameObject.Find("Object_31").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gramophone":
                    GameObject.Find("Object_32").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Balloons":                    
                    GameObject.Find("Object_33").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cactus":
                    GameObject.Find("Object_34").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chest":
                    GameObject.Find("Object_35").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sand Pail":
                    GameObject.Find("Object_36").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Cream":
                    GameObject.Find("Object_37").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lipstick":
                    GameObject.Find("Object_38").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trumpet":
                    GameObject.Find("Object_39").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunglasses":
                    GameObject.Find("Object_40").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Traffic Cone":
                    GameObject.Find("Object_41").GetComponent<Collider2D>().enabled = true;
                    break;
                // This is the last of the 42 cases, which follow Object_1 to Object_42 in order,
                // so no higher-numbered object is reachable.
                case "Pointing Arrow":
                    GameObject.Find("Object_42").GetComponent<Collider2D>().enabled = true;
                    break;
            }
            
            // Calling First() again gives the same key as the switch, because this method makes no
            // change to the collection between the two calls.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
    
    /// <summary>
    /// Restarts the timer matching the current mode and then shows the gameplay menu; the menu is
    /// shown even if neither level value matches.
    /// </summary>
    protected override void VideoForCoinsNo() {
        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_3) {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_3_TA) {
            StartCoroutine(CountdownTimer());
        }
        menuManager.ShowMenu(menus.gamePlayMenu);
    }
}
