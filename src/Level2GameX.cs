/*
 * Runs one round of a hidden-object level in two modes: a staged mode where the number of objects
 * grows with the saved game number, and a time-attack mode that ends when the controller's timer
 * reaches zero. Start gives each controller object its localized word, then after a delay
 * StartGame builds, shuffles and trims the name-to-word dictionary. It uses the shared
 * GeneralSettings repeat and no-repeat lists so that consecutive rounds carry over two objects and
 * skip ones already shown. Update sends single finished touches to FindHiddenObjects and polls
 * Win. SetWinParameters saves points, game number and coins through PlayerPrefs, and
 * CallFinishLevelHolder hands over to the high-score menu before this object deactivates itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs gameController assigned before Start runs; nearly all state it reads and writes lives on
/// that controller or in the static GeneralSettings and Variables classes.
/// </summary>
public class Level2GameX : MonoBehaviour
{

    public GameControllerLevel2 gameController;
    /// <summary>
    /// Receives the FinishHolderInHighScoreMenu call once the round has ended.
    /// </summary>
    public HighScoreMenu highScoreScript;
    /// <summary>
    /// Working key list; after StartGame trims it, its first four entries feed the item labels and
    /// its first two become the next round's repeat pair.
    /// </summary>
    List<string> keys;
    /// <summary>
    /// Together with value, holds the found object's name and word just long enough to pass them to
    /// ChangeObjectInList.
    /// </summary>
    private string key;
    private string value;
    /// <summary>
    /// Name returned by the last raycast; compared against fixed UI names and then against object
    /// names.
    /// </summary>
    private string result;
    /// <summary>
    /// Score granted for each found object through AddScore; set in Start.
    /// </summary>
    private int pointsPerObject;
    /// <summary>
    /// Last pivot looked up by SetBingo; it is null when the object has no such child.
    /// </summary>
    private Transform pivot;
    /// <summary>
    /// Staged-level id; its int value indexes gameNumberInLevel and points and is compared with
    /// GeneralSettings.currentLevel.
    /// </summary>
    Enums.WorldOneLevels levelTwo;
    /// <summary>
    /// Time-attack id; any currentLevel other than levelTwo is handled as this mode.
    /// </summary>
    Enums.WorldOneLevels levelTwoTA;


    // Use this for initialization
    void Start()
    {
        /*
         SET ALL VALUES TO EMPTY
        */
        key = value = string.Empty;
        /*
         PER OBJECT POINTS
        */
        pointsPerObject = 10000;
        /*
         ENUM HIDDEN OBJECT LEVEL TWO
        */
        levelTwo = Enums.WorldOneLevels.LEVEL_2;
        /*
         ENUM HIDDEN OBJECT LEVEL TWO TIME ATTACK
        */
        levelTwoTA = Enums.WorldOneLevels.LEVEL_2_TA;

        /*
        SET TRANSLATED WORD TO GAME OBJECTS
       */
        gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        // Indices 0 through 41 are assigned one by one, so hiddenObjectsInThisGame must hold at
        // least 42 entries, and the array order decides which word each object receives.
        gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.FoldingChair;
        gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballBat;
        gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.dartBoard;
        gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.WindTurbine;
        gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.PunchingBag;
        gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
        gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
        gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.telephone;
        gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
        gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.Belt;
        gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.BadmintonRackets;
        gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballGlove;
        gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.panFlute;
        gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.RedScarf;
        gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
        gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.Popcorn;
        gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.dreamcatcher;
        gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.Zipline;
        gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceSkates;
        gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
        gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
        gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.ribbon;
        gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.Magazines;
        gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.trebleClef;
        gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.Seaplane;
        gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
        gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.monkey;
        gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.glasses;
        gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.loupe;
        gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.bunny;
        gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.ColoredPencils;
        gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.hat;
        gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.Parchment;
        gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdHouse;
        gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.keys;
        gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
        gameController.hiddenObjectsInThisGame[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
        gameController.hiddenObjectsInThisGame[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.BottleCap;

        // Update only acts once Variables.startGame is true, which StartGame sets after waiting
        // the controller's startGameTime.
        StartCoroutine(StartGame(gameController.startGameTime));
    }


    /// <summary>
    /// Waits, then builds the round: each object's name maps to its word, the map is shuffled, and
    /// in the staged level it is cut to the size the game number asks for, with last round's two
    /// repeat keys added back. Example for game 3 with a repeat pair: 42 keys, minus those already
    /// shown, minus the 2 repeat keys, trimmed to 6, plus the 2 repeat keys gives 8, the win target
    /// for game 3.
    /// </summary>
    IEnumerator StartGame(float startGameTime)
    {
        yield return new WaitForSeconds(startGameTime);

        Variables.startGame = true;

        /*
         ADDING HIDDEN OBJECT ITEMS TO DICTIONARY WITH TRANSLATED ITEMS
         */
        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);
        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
        {
            /*
             IF LANGUAGE IS THAI ADJUST FONTS
             */
            if (PlayerPrefs.GetString("choosenLanguage") == "_th")
            {
                // The adjusted text replaces translatedWord on the object itself, so it is also
                // what FindHiddenObjects later passes to ChangeObjectInList.
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }
            // Dictionary.Add throws on a repeated key, so every HiddenObject needs a distinct
            // hiddenObjectName.
            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }
        /*
         SHUFFLING HIDDEN OBJECTS DICTIONARY
         */
        gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

        /*
         SAVE ORIGINAL LEVEL TWO HIDDEN OBJECTS KEYS
         */
        keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
        /*
         
            CHECK FOR CURRENT LEVEL
         
         */
        if (GeneralSettings.currentLevel == (int)levelTwo)
        {
            /*
             KEYS TO NOT REPEAT
             */
            if (GeneralSettings.keysToNotRepeatLevelTwo.Count != 0)
            {
                // Game 1 starts a fresh cycle, so the stored no-repeat keys are discarded instead
                // of filtered out of keys.
                if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 1)
                {
                    for (int i = GeneralSettings.keysToNotRepeatLevelTwo.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToNotRepeatLevelTwo.RemoveAt(i);
                    }
                }
                else
                {
                    // Later games drop every key already shown earlier in this cycle.
                    for (int i = 0; i < GeneralSettings.keysToNotRepeatLevelTwo.Count; i++)
                    {
                        keys.Remove(GeneralSettings.keysToNotRepeatLevelTwo[i]);
                    }
                    // Rounds left unfinished fill this list too: with fewer than a full round left, every object comes back
                    if (keys.Count < 12) { keys = new List<string>(gameController.hiddenObjectsDictionary.Keys); GeneralSettings.keysToNotRepeatLevelTwo.Clear(); }
                }
            }

            /*
            KEYS TO REPEAT
            */
            if (GeneralSettings.keysToRepeatLevelTwo.Count != 0)
            {
                // In game 1 the carried-over pair is discarded; in later games it is taken out of
                // keys here and appended after trimming, so it counts on top of the fresh keys.
                if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 1)
                {
                    for (int i = GeneralSettings.keysToRepeatLevelTwo.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToRepeatLevelTwo.RemoveAt(i);
                    }
                }
                else
                {
                    for (int i = 0; i < GeneralSettings.keysToRepeatLevelTwo.Count; i++)
                    {
                        keys.Remove(GeneralSettings.keysToRepeatLevelTwo[i]);
                    }
                }
            }


            /*
             REMOVE OBJECTS ACCORDING TO GAME NUMBER AND KEYS REPEAT OR NOT REPEAT
            */
            if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 1)
            {
                // Keeps the first four shuffled keys; the repeat list is empty in game 1 by this
                // point, so four is the whole round.
                for (int i = keys.Count - 1; i >= 4; i--)
                {
                    keys.RemoveAt(i);
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 2)
            {
                /*
                IF LISTS HAVE NOTHING IN IT
                */
                if (GeneralSettings.keysToRepeatLevelTwo.Count == 2)
                {
                    // With a repeat pair, two fewer fresh keys are kept so the total still matches
                    // the win count: 4 + 2 = 6 for game 2. A repeat list whose length is neither 0
                    // nor 2 skips trimming entirely.
                    for (int i = keys.Count - 1; i >= 4; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelTwo.Count == 0)
                {
                    // No repeat pair, so all six come from the shuffled keys.
                    for (int i = keys.Count - 1; i >= 6; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 3)
            {
                /*
                IF LISTS HAVE NOTHING IN IT
                */
                if (GeneralSettings.keysToRepeatLevelTwo.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 6; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelTwo.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 8; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 4)
            {
                /*
                IF LISTS HAVE NOTHING IN IT
                */
                if (GeneralSettings.keysToRepeatLevelTwo.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 8; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelTwo.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 5)
            {
                /*
                IF LISTS HAVE NOTHING IN IT
                */
                if (GeneralSettings.keysToRepeatLevelTwo.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }

                    // Games 5 and 6 reset the no-repeat list before the end of StartGame refills
                    // it, so afterwards it holds only this round's non-repeat keys, for example 10
                    // of 12.
                    GeneralSettings.keysToNotRepeatLevelTwo = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelTwo.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                    {
                        keys.RemoveAt(i);
                    }

                    GeneralSettings.keysToNotRepeatLevelTwo = new List<string>();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 6)
            {
                /*
                IF LISTS HAVE NOTHING IN IT
                */
                if (GeneralSettings.keysToRepeatLevelTwo.Count == 2)
                {
                    // Game 6 uses the same sizes as game 5, 10 plus 2 or 12, and stays there
                    // because SetWinParameters stops the game number at 6.
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }

                    GeneralSettings.keysToNotRepeatLevelTwo = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelTwo.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                    {
                        keys.RemoveAt(i);
                    }
                    GeneralSettings.keysToNotRepeatLevelTwo = new List<string>();
                }
            }
            /*
             APPENDING KEYS TO REPEAT TO END OF KEYS LIST
            */
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelTwo.Count; i++)
            {
                // Repeat keys are added back only after trimming, so they are never cut off by the
                // size limits above.
                keys.Add(GeneralSettings.keysToRepeatLevelTwo[i]);
            }

            /*
             GETTING KEYS TO REMOVE
            */
            List<string> keysToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
            // Every key not kept is removed from the shared dictionary; keys is then rebuilt from
            // what remains, in the dictionary's enumeration order, so the appended repeat keys
            // need not stay at the end.
            for (int i = 0; i < keysToRemove.Count; i++)
            {
                /*
                 REMOVING KEYS FROM DICTIONARY
                */
                gameController.hiddenObjectsDictionary.Remove(keysToRemove[i]);
            }
            /*
             GETTING OBJECTS IN DICTIONARY
            */
            keys = gameController.hiddenObjectsDictionary.Keys.ToList();
        }


        // The first four keys fill the visible item labels, so the dictionary must hold at least
        // four entries; in time attack it still holds every object.
        gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
        gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
        gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
        gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

        for (int i = 0; i < 4; i++)
        {
            gameController.EnableCollider();
        }

        /*
         SETING REPEATING KEY OF OBJECTS
        */
        if (GeneralSettings.currentLevel == (int)levelTwo)
        {
            /*
             LIST OF STRING TO REPEAT WHEN USER FAILS
            */
            // The first two objects are remembered as the repeat list. The next round brings them
            // back, won or not, unless it is game 1.
            GeneralSettings.keysToRepeatLevelTwo = new List<string> { keys[0], keys[1] };
            /*
             REMOVING KEYS TO REPEAT FROM KEYS
            */
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelTwo.Count; i++)
            {
                // Taking the pair out keeps it off the no-repeat list, so the next round's
                // filtering removes the other keys but not these two.
                keys.Remove(GeneralSettings.keysToRepeatLevelTwo[i]);
            }

            /*
             SETING KEYS TO NOT REPEAT
            */
            for (int i = 0; i < keys.Count; i++)
            {
                // The no-repeat list grows through games 1 to 4 when each game had a pair: 2 keys,
                // then 4, 6 and 8 more, 20 in all before game 5 resets it.
                GeneralSettings.keysToNotRepeatLevelTwo.Add(keys[i]);
            }
        }

    }
    // Update is called once per frame
    void Update()
    {
        /*
         RUN THIS CODE IF THE GIVEN ARE STARTED
         */
        if (Variables.startGame)
        {
            /*
             CHECKS IF THE USER WIN
            */
            Win();

            /*
             IF SOMETHING IS TOUCHED
            */
            if (Input.touchCount == 1)
            {
                // Only a single-finger touch that has just ended or been cancelled counts as a
                // tap; multi-touch frames are ignored.
                if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    // Taps that finish a pan or zoom of the image are not treated as guesses.
                    if (!Variables.isMovingZoomedImage && !Variables.isZooming)
                    {
                        FindHiddenObjects();
                    }

                }
            }

            // Combo timing runs every frame while a combo is active.
            if (gameController.combos.isCombo)
            {
                gameController.ComboByTime();
            }
        }
    }

    /// <summary>
    /// Called every frame while the round runs. In the staged level it compares the controller's
    /// found count with the round size for the current game number: 4, 6, 8, 10, 12 and 12 for
    /// games 1 to 6. Time attack ends when TimeInt reaches 0, but only while its game number is 1.
    /// </summary>
    private void Win()
    {
        /*
         CHECK CURRENT LEVEL
        */
        if (GeneralSettings.currentLevel == (int)levelTwo)
        {
            /*
             IF NUMBER OF HIDDEN OBJECTS FOUND IS == NUMBER OF HIDDEN OBJECTS IN THIS GAME
            */
            if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 1)
            {
                if (gameController.numberOfHiddenObjects == 4)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 2)
            {
                if (gameController.numberOfHiddenObjects == 6)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 3)
            {
                if (gameController.numberOfHiddenObjects == 8)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 4)
            {
                if (gameController.numberOfHiddenObjects == 10)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 5)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelTwo] == 6)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    SetWinParameters();
                }
            }
        }
        else
        {
            if (GeneralSettings.gameNumberInLevel[(int)levelTwoTA] == 1)
            {
                if (gameController.TimeInt == 0)
                {
                    SetWinParameters();
                }
            }
        }
    }

    /// <summary>
    /// Ends the round: adds this round's pointsSum to the level total, advances the staged game
    /// number, adds the end-of-level coin bonus, writes these to PlayerPrefs and then starts the
    /// menu handover.
    /// </summary>
    private void SetWinParameters()
    {

        // Clearing the flag first stops Update from calling Win again, which would otherwise add
        // points and coins on every frame.
        Variables.startGame = false;
        /*
         CHECKING CURRENT LEVEL
        */
        if (GeneralSettings.currentLevel == (int)levelTwo)
        {
            // Caps the staged game number at 6, so every later round uses the game 6 sizes.
            if (GeneralSettings.gameNumberInLevel[(int)Enums.WorldOneLevels.LEVEL_2] < 6)
            {
                GeneralSettings.gameNumberInLevel[(int)Enums.WorldOneLevels.LEVEL_2]++;
            }

            /*
             COUNT POINTS
            */
            GeneralSettings.points[(int)levelTwo] += gameController.pointsSum;
            /*
             SAVE GAME NUMBER
            */
            PlayerPrefs.SetInt("levelTwoGameNumber", GeneralSettings.gameNumberInLevel[(int)levelTwo]);
            /*
             SAVE POINTS
            */
            PlayerPrefs.SetInt("pointsInLevelTwo", GeneralSettings.points[(int)levelTwo]);
        }
        else
        {
            GeneralSettings.points[(int)levelTwoTA] += gameController.pointsSum;

            GeneralSettings.gameNumberInLevel[(int)levelTwoTA] = GeneralSettings.gameNumberInLevel[(int)levelTwoTA];
            /*
             SAVE POINTS
            */
            PlayerPrefs.SetInt("pointsInLevelTwoTA", GeneralSettings.points[(int)levelTwoTA]);
        }
        /*
        ADD COINS FOR END BONUS
       */
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
        PlayerPrefs.SetInt("coins", GeneralSettings.coins);
        // Save writes the preferences to storage now rather than waiting for the application to
        // quit.
        PlayerPrefs.Save();

        StartCoroutine(CallFinishLevelHolder());
    }

    /// <summary>
    /// Waits 1.1 seconds, opens the high-score menu and starts its finish display, then waits until
    /// that menu's Animator has played its current layer-0 state through once before deactivating
    /// this object, which also stops Update.
    /// </summary>
    private IEnumerator CallFinishLevelHolder()
    {
        yield return new WaitForSeconds(1.1f);
        /*
         OPEN HIGH SCORE MENU
        */
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        /*
         CALL STAR HOLDER FUNCT IN HIGH SCORE SCRIPT
        */
        highScoreScript.FinishHolderInHighScoreMenu();
        AnimatorStateInfo animationStateInfo;
        do
        {
            // Yields before each read, so sampling begins the frame after the menu opens; a
            // normalizedTime of 1.0 marks one full pass of the current state.
            yield return null;
            animationStateInfo = gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        }
        while (animationStateInfo.normalizedTime < 1.0f);
        /*
         DISABLE THIS OBJECT
        */
        gameObject.SetActive(false);

    }

    /// <summary>
    /// Resolves the tapped name with a 2D raycast at Input.mousePosition. Background counts as a
    /// miss, the named UI targets are ignored, and any other name is matched against the GameObject
    /// names of all hidden objects, not against hiddenObjectName.
    /// </summary>
    private void FindHiddenObjects()
    {
        result = gameController.RaycastFunct2D(Input.mousePosition);
        if (result.Equals("Background"))
        {
            gameController.WrongAnswer();
        }
        else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonHint"))
        {

        }

        else
        {
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
            {
                // The collider is disabled further down, so the same object cannot be hit again
                // and numberOfHiddenObjects counts each object once toward Win.
                if (gameController.hiddenObjectsInThisGame[i].name.Equals(result))
                {
                    gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();
                    // SetBingo reads the combo flags as they stand before FillCombo updates them
                    // for this find.
                    SetBingo(result, gameController.hiddenObjectsInThisGame[i]);
                    /*
                     DISABLE COLLIDER
                    */
                    gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;
                    /*
                     RAISING NUMBER OF HIDDEN OBJECTS
                    */
                    gameController.numberOfHiddenObjects++;
                    /*
                     ADDING SCORE
                    */
                    gameController.AddScore(pointsPerObject);
                    /*
                     SETING KEY
                    */
                    key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                    /*
                     SETING VALUE
                    */
                    value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;
                    /*
                     CALLING FUNCTION TO CHANGE LIST
                    */
                    gameController.ChangeObjectInList(key, value);
                    /*
                     FILLING COMBO
                    */
                    gameController.FillCombo();
                    /*
                     RESET WRONG ASNWERS
                    */
                    gameController.ResetWrongAnswers();
                    /*
                     DISABLING HINT
                    */
                    gameController.DisableHint();
                }
            }
        }
    }

    /// <summary>
    /// Moves the bingo effect to the object's AnimationHolder/Pivot child, or to the object itself
    /// when that child is missing. It then restarts the animation: layer -1 lets the Animator use
    /// the first layer holding that state, and normalized time 0 restarts it even while it is still
    /// playing.
    /// </summary>
    private void SetBingo(string result, GameObject hiddenObject)
    {

        /*
         SETTING OBJECT
        */
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");
        /*
         SETING POSITION
        */
        gameController.bingos.bingo.transform.position = pivot != null ? pivot.position : hiddenObject.transform.position;
        /*
         PLAYING BINGO
        */
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        /*
         
            SETING BINGO MULTIPLIER
         
         */
        if (gameController.combos.combo2x)
        {
            // Flags are checked from 2x upward and the first one set decides the label; with none
            // set it shows X1.
            gameController.bingos.bingoMultiplierText.text = "X2";
        }
        else if (gameController.combos.combo3x)
        {
            gameController.bingos.bingoMultiplierText.text = "X3";
        }
        else if (gameController.combos.combo4x)
        {
            gameController.bingos.bingoMultiplierText.text = "X4";
        }
        else if (gameController.combos.combo5x)
        {
            gameController.bingos.bingoMultiplierText.text = "X5";
        }
        else if (gameController.combos.combo6x)
        {
            gameController.bingos.bingoMultiplierText.text = "X6";
        }
        else
        {
            gameController.bingos.bingoMultiplierText.text = "X1";
        }
    }
}
