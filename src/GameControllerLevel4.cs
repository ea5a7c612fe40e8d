/*
 * Level-specific game controller for level 4 and its time-attack variant, overriding hooks of
 * GameControllerBaseClass. The hooks for starting play, resuming after a pause and declining the
 * video-for-coins offer each check GeneralSettings.currentLevel. They start Playtimer for LEVEL_4
 * and CountdownTimer for LEVEL_4_TA, and start neither on any other level. EnableCollider consumes
 * hiddenObjectsDictionary one entry per call. It maps the entry's name to the matching scene
 * object and turns its 2D collider on, so that object can respond to collisions.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UsefulKit;


public class GameControllerLevel4 : GameControllerBaseClass 
{
    /// <summary>
    /// Called when play begins. Only the time-attack branch writes timeText before its coroutine
    /// starts; the level 4 branch leaves the text to Playtimer.
    /// </summary>
    protected override void StartGame()
    {
        // Level 4 counts play time up and its time attack counts down; other stages start no
        // timer here.
        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_4)
            StartCoroutine(Playtimer());
        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_4_TA)
        {
            // Shows the starting value before the first countdown tick, with the minutes and
            // seconds fields as they stand, both padded to two digits, so 2 and 30
            // read "02:30".
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            StartCoroutine(CountdownTimer());
        }
    }


    /// <summary>
    /// Coroutine that holds play until both pause overlays are closed, then restores the play flags
    /// and restarts the level's timer.
    /// </summary>
    protected override IEnumerator WaitForPauseMenuToClose()
    {
        // A do-while always yields at least one frame before the first check, so the menus get one
        // frame to change state even if neither was active when the coroutine began.
        do
        {
            yield return null;
        }
        while (menus.pauseMenu.activeSelf || menus.penaltyPauseMenu.activeSelf);

        // These flags are set on the same frame the wait ends and before any timer coroutine is
        // started below.
        Variables.startGame = true;
        Variables.pauseOn = false;
        // Only level 4 and its time attack have a timer; on any other stage play resumes with no timer running.
        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_4)
            StartCoroutine(Playtimer());
        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_4_TA)
            StartCoroutine(CountdownTimer());
        
    }


    /// <summary>
    /// Unlocks one hidden object per call. If the dictionary is empty, the call does nothing.
    /// </summary>
    public override void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Takes the first key in the dictionary's enumeration order. Together with the Remove
            // below, repeated calls visit the remaining entries one by one.
            string firstKey = hiddenObjectsDictionary.First().Key;
            // Each known name maps to a fixed scene object name, for example "Umbrella" to
            // Object_2 and "Tesla Ball" to Object_43. A key matching no case enables nothing.
            switch (firstKey)
            {
                case "Baby Stroller":
                    // GameObject.Find returns null when no active object has that name. The
                    // GetComponent call on it would then throw before the Remove below runs.
                    GameObject.Find("Object_1").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Umbrella":
                    GameObject.Find("Object_2").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Skateboard":
                    GameObject.Find("Object_3").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Suitcase":
                    GameObject.Find("Object_4").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Crown":
                    GameObject.Find("Object_5").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hot Air Balloon":
                    GameObject.Find("Object_6").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pineapple":
                    GameObject.Find("Object_7").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Speaker":
                    GameObject.Find("Object_8").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Telescope":
                    GameObject.Find("Object_9").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plush Bunny":
                    GameObject.Find("Object_10").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Telephone":
                    GameObject.Find("Object_11").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cat":
                    GameObject.Find("Object_12").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Djembe":
                    GameObject.Find("Object_13").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bottle of Wine":
                    GameObject.Find("Object_14").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunflower":
                    GameObject.Find("Object_15").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Belt":
                    GameObject.Find("Object_16").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flamingo":
                    GameObject.Find("Object_17").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lizard":
                    GameObject.Find("Object_18").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushroom":
                    GameObject.Find("Object_19").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cactus":
                    GameObject.Find("Object_20").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clock":
                    GameObject.Find("Object_21").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Scooter":
                    GameObject.Find("Object_22").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gummy Bear":
                    GameObject.Find("Object_23").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bicycle":
                    GameObject.Find("Object_24").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    GameObject.Find("Object_25").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Snowflake":
                    GameObject.Find("Object_26").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Cream":
                    GameObject.Find("Object_27").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pizza Slice":
                    GameObject.Find("Object_28").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Present":
                    GameObject.Find("Object_29").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Piggy Bank":
                    GameObject.Find("Object_30").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sneakers":
                    GameObject.Find("Object_31").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Giraffe":
                    GameObject.Find("Object_32").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pearls":
                    GameObject.Find("Object_33").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Glass of Wine":
                    GameObject.Find("Object_34").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mask":
                    GameObject.Find("Object_35").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sailing Ship":
                    GameObject.Find("Object_36").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baseball Glove":
                    GameObject.Find("Object_37").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toy Train":
                    GameObject.Find("Object_38").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bird Cage":
                    GameObject.Find("Object_39").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Table Tennis Rackets":
                    GameObject.Find("Object_40").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Popcorn":
                    GameObject.Find("Object_41").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Football":
                    GameObject.Find("Object_42").GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tesla Ball":
                    GameObject.Find("Object_43").GetComponent<Collider2D>().enabled = true;
                    break;
            }
            // Runs whether or not a case matched, so an unmatched name is still dropped from the
            // dictionary. The next call then moves on to the following entry.
            hiddenObjectsDictionary.Remove(firstKey);
        }
    }

    /// <summary>
    /// Handles the player declining the video offer by resuming the level's timer and returning to
    /// the gameplay menu.
    /// </summary>
    protected override void VideoForCoinsNo()
    {

        // Level 4 resumes its play-time count here.
        if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_4)
            StartCoroutine(Playtimer());

        else if (GeneralSettings.currentLevel == (int)Enums.WorldOneLevels.LEVEL_4_TA)
            StartCoroutine(CountdownTimer());

        // Shown on every level, including those where no timer was started above.
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

}
