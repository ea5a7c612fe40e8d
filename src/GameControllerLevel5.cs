/*
 * Runs level 5's two stages. When GeneralSettings.currentLevel is LEVEL_5 (7) it counts play time
 * up, and when it is LEVEL_5_TA (8) it counts down from the base class's minutes and seconds. The
 * base class calls StartGame after the start delay and WaitForPauseMenuToClose after a pause or
 * penalty. It calls VideoForCoinsNo when the video offer is declined and EnableCollider from
 * ChangeObjectInList. Each of the first three restarts the stage's timer, and the base class's run
 * counter leaves only the newest timer running. EnableCollider maps the next listed name to its
 * scene object by a fixed table.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Controller for the level 5 scene, which serves two stages
/// (GeneralSettings.currentLevel): 7 runs an elapsed-time timer and 8 a countdown.
/// </summary>
public class GameControllerLevel5 : GameControllerBaseClass
{
    protected override void StartGame()
    {
        // Any other stage value starts no timer, so the time label keeps what it had.
        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_5)
        {
            // Playtimer writes the label at once and then once per second, from the playTime kept
            // in the base class.
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_5_TA)
        {
            // Shows the starting time before the countdown's first tick.
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            // CountdownTimer starts from TimeInt, which Start set to minutes * 60 + seconds, e.g.
            // 1 * 60 + 30 = 90 seconds with the defaults.
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Waits until both pause menus are hidden, then resumes the game and the stage's timer.
    /// </summary>
    protected override IEnumerator WaitForPauseMenuToClose()
    {
        // Yields at least one frame before testing, then checks once per frame while either pause
        // menu is still active.
        do
        {
            yield return null;
        }
        while (menus.pauseMenu.activeSelf || menus.penaltyPauseMenu.activeSelf);

        // Set before the timer starts, because Playtimer exits at once if startGame is still
        // false.
        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_5)
        {
            // Starting a timer bumps the base class's run counter, so any timer left from before
            // the pause stops instead of running twice.
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_5_TA)
        {
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Makes the first listed hidden object clickable, then removes it from the list.
    /// </summary>
    public override void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            // The key is the entry the dictionary enumerates first; keys are the object names
            // matched below, and values are the words the labels show.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Each name maps to Object_N, where N is its line in the "Level 5" block of
                // LevelObjects.txt, e.g. Bananas to Object_1. A name with no case here enables
                // nothing but is still removed below.
                case "Bananas":
                    // GameObject.Find returns only active objects, so the scene object must be
                    // active when its name comes up.
                    GameObject.Find("Object_1").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Billiard Ball":
                    GameObject.Find("Object_2").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Disco Ball":
                    GameObject.Find("Object_3").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunglasses":
                    GameObject.Find("Object_4").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Typewriter":
                    GameObject.Find("Object_5").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Butterfly":
                    GameObject.Find("Object_6").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Headphones":
                    GameObject.Find("Object_7").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hot Air Balloon":
                    GameObject.Find("Object_8").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushroom":
                    GameObject.Find("Object_9").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ribbon":
                    GameObject.Find("Object_10").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bird House":
                    GameObject.Find("Object_11").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Suitcase":
                    GameObject.Find("Object_12").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dreamcatcher":
                    GameObject.Find("Object_13").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Diving Mask":
                    GameObject.Find("Object_14").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bicycle":
                    GameObject.Find("Object_15").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunflower":
                    GameObject.Find("Object_16").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lollipop":
                    GameObject.Find("Object_17").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    GameObject.Find("Object_18").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tricycle":
                    GameObject.Find("Object_19").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Football":
                    GameObject.Find("Object_20").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Cream":
                    GameObject.Find("Object_21").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clew":
                    GameObject.Find("Object_22").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Camera":
                    GameObject.Find("Object_23").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Djembe":
                    GameObject.Find("Object_24").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tennis Racket":
                    GameObject.Find("Object_25").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clock":
                    GameObject.Find("Object_26").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Horse Shoe":
                    GameObject.Find("Object_27").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Present":
                    GameObject.Find("Object_28").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Soda":
                    GameObject.Find("Object_29").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bell":
                    GameObject.Find("Object_30").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fishing Rod":
                    GameObject.Find("Object_31").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sailing Ship":
                    GameObject.Find("Object_32").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Little Tree":
                    GameObject.Find("Object_33").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sheriff Badge":
                    GameObject.Find("Object_34").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Boots":
                    GameObject.Find("Object_35").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toy Train":
                    GameObject.Find("Object_36").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pumpkin":
                    GameObject.Find("Object_37").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rubber Duck":
                    GameObject.Find("Object_38").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baseball Glove":
                    GameObject.Find("Object_39").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pineapple":
                    GameObject.Find("Object_40").GetComponent<Collider2D>().enabled = true;
                    break;
            }

            // Removing after enabling makes the next call move on to the next entry; with the
            // dictionary empty, the call does nothing.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    /// <summary>
    /// The player declined the video offer: the stage's timer starts again and gameplay returns.
    /// </summary>
    protected override void VideoForCoinsNo()
    {
        // Called by VideoForCoinsNoButton after it sets startGame true again, so the restarted
        // timer keeps running.
        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_5)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_5_TA)
        {
            StartCoroutine(CountdownTimer());
        }

        // The gameplay menu is shown again in place of the video offer that HintButton opened.
        menuManager.ShowMenu(menus.gamePlayMenu);
    }
}
