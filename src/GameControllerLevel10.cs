/*
 * Runs the level 10 scene of the second world in either its plain mode or its time-trial mode,
 * choosing between them by GeneralSettings.world2CurrentLevel, and reveals hidden objects one at a
 * time. StartGame, the pause-menu wait and VideoForCoinsNo all read that same setting, so each of
 * them restarts the timer coroutine that fits the mode: Playtimer for LEVEL_10, CountdownTimer for
 * LEVEL_10_TA. EnableCollider works through the shared hiddenObjectsDictionary from its first
 * entry, turning each item name into the scene object whose 2D collider it switches on.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds only the choices that belong to this level; the timers, menus, clock text, minute and
/// second values and the hidden-object collection it uses are inherited from
/// GameControllerBaseClass.
/// </summary>
public class GameControllerLevel10 : GameControllerBaseClass {

    /// <summary>
    /// One timer coroutine starts when the setting is LEVEL_10 or LEVEL_10_TA; for any other value
    /// no timer starts and the clock text is left untouched.
    /// </summary>
    protected override void StartGame() {
        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_10) {            
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_10_TA) {
            // Seeds the display before the countdown's first tick so it does not show a stale
            // value. With minutes at 2 and seconds at 30 this renders "02:30", where the countdown
            // itself starts from.
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Checks once per frame until both the pause menu and the penalty pause menu are inactive,
    /// then clears the pause state and restarts the timer for the current mode.
    /// </summary>
    protected override IEnumerator WaitForPauseMenuToClose() {
        // The do-while yields before its first check, so even with both menus already closed the
        // game resumes on the next frame, not in the same frame as the call.
        do {
            yield return null;
        } 
        while (menus.pauseMenu.activeSelf || menus.penaltyPauseMenu.activeSelf);
        
        // The flags change before either timer is restarted, and they change even when neither
        // level value matches and no timer starts.
        Variables.startGame = true;
        Variables.pauseOn = false;
        
        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_10) {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_10_TA) {
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Enables the collider of the object that matches the first remaining entry and then removes
    /// that entry, so repeated calls step through the collection one item per call; once it is
    /// empty a call does nothing.
    /// </summary>
    public override void EnableCollider() {
       
        if (hiddenObjectsDictionary.Count > 0) {

            // Keys are matched by exact, case-sensitive string comparison; a key with no case here
            // enables nothing but is still removed below.
            switch (hiddenObjectsDictionary.First().Key) {
                // Example: with "Hammer" first, Object_1's collider turns on and "Hammer" is
                // dropped, so the next call acts on whatever entry comes first after that.
                case "Hammer":
                    // GameObject.Find returns only active objects with this exact name; if
                    // Object_1 is missing, inactive or has no Collider2D, the chained call throws
                    // and the entry is not removed.
                    GameObject.Find("Object_1").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Safety Helmet":
                    GameObject.Find("Object_2").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Truck":
                    GameObject.Find("Object_3").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Oranges":
                    GameObject.Find("Object_4").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rubik's Cube":
                    GameObject.Find("Object_5").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bicycle":
                    GameObject.Find("Object_6").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mask":
                    GameObject.Find("Object_7").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Record":
                    GameObject.Find("Object_8").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Umbrella":
                    GameObject.Find("Object_9").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Donut":
                    GameObject.Find("Object_10").GetComponent<Collider2D>().enabled = true;
                    break;
                // The object numbers follow the order of the cases, so "Airplane", the eleventh
                // case, maps to Object_11.
                case "Airplane":
                    GameObject.Find("Object_11").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Binoculars":
                    GameObject.Find("Object_12").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Alarm Clock":
                    GameObject.Find("Object_13").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flower":
                    GameObject.Find("Object_14").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Paddle":
                    GameObject.Find("Object_15").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coconut":
                    GameObject.Find("Object_16").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Backpack":
                    GameObject.Find("Object_17").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kendama":
                    GameObject.Find("Object_18").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pin":
                    GameObject.Find("Object_19").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Button":
                    GameObject.Find("Object_20").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Weight":
                    GameObject.Find("Object_21").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rainbow":
                    GameObject.Find("Object_22").GetComponent<Collider2D>().enabled = true;
                    break;              
                case "Origami Bird":
                    GameObject.Find("Object_23").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Monkey":
                    GameObject.Find("Object_24").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Muffin":
                    GameObject.Find("Object_25").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dog":
                    GameObject.Find("Object_26").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushrooms":
                    GameObject.Find("Object_27").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pencil":
                    GameObject.Find("Object_28").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Stapler":
                    GameObject.Find("Object_29").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Music Note":
                    GameObject.Find("Object_30").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bell":
                    GameObject.Find("Object_31").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Playing Card":
                    GameObject.Find("Object_32").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Owl":                    
                    GameObject.Find("Object_33").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Moustache":
                    GameObject.Find("Object_34").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Milkshake":
                    GameObject.Find("Object_35").GetComponent<Collider2D>().enabled = true;
                    break;
                // An item name can map to a different object in another level; here "Guitar" is
                // Object_36, while the level 2 table maps it to Object_10.
                case "Guitar":
                    GameObject.Find("Object_36").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Anchor":
                    GameObject.Find("Object_37").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Candy Cane":
                    GameObject.Find("Object_38").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Footprint":
                    GameObject.Find("Object_39").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Alligator":
                    GameObject.Find("Object_40").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rugby Ball":
                    GameObject.Find("Object_41").GetComponent<Collider2D>().enabled = true;
                    break;
                // This is the last of the 42 cases, so scene objects numbered above 42 can't be
                // enabled through this method.
                case "Chess Piece":
                    GameObject.Find("Object_42").GetComponent<Collider2D>().enabled = true;
                    break;
            }
            
            // First() is evaluated again rather than reusing the switched key; this method does
            // not change the collection in between, so it removes the entry that was just handled.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
    
    /// <summary>
    /// Restarts the timer for the current mode and then shows the gameplay menu; the menu is shown
    /// whether or not either level value matched.
    /// </summary>
    protected override void VideoForCoinsNo() {
        if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_10) {            
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == (int)Enums.WorldTwoLevels.LEVEL_10_TA) {
            StartCoroutine(CountdownTimer());
        }
        menuManager.ShowMenu(menus.gamePlayMenu);
    }
}
