/*
 * Runs one round of a hidden-object search: it labels the scene's objects with localized words,
 * picks the objects the player must find, turns finished taps into hits or misses, and ends the
 * round with saved points, coins and a high-score menu. Start assigns the words. After the
 * controller's start delay, StartGame builds the controller's name-to-word dictionary, trims it to
 * this round's objects and sets Variables.startGame. While that flag is set, Update checks for a
 * win each frame and sends finished taps to FindHiddenObjects. SetWinParameters clears the flag.
 * Between numbered rounds, two GeneralSettings key lists record which objects to show again and
 * which to hold back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Level6GameX : MonoBehaviour
{
    /// <summary>
    /// Shared controller that holds the scene's hidden objects, the name-to-word dictionary, item
    /// labels, score, combo and bingo state; nearly every step here reads or writes it.
    /// </summary>
    public GameControllerLevel6 gameController; //game controller
    /// <summary>
    /// Its FinishHolderInHighScoreMenu is called just after the high-score menu is shown at the end
    /// of a round.
    /// </summary>
    public HighScoreMenu highScoreScript; //high score controller

    #region strings
    /// <summary>
    /// Names of the objects in play. After StartGame it holds the round's keys in dictionary
    /// enumeration order, and its first four fill the on-screen item labels.
    /// </summary>
    List<string> keys; //to store keys from dictionary
    /// <summary>
    /// Name and word of the last object found, handed to ChangeObjectInList.
    /// </summary>
    string key, value; //keys and values in dictionary
    /// <summary>
    /// Name returned by the 2D raycast of the last finished tap; "Background" and the button names
    /// are handled apart from object names.
    /// </summary>
    string result; //for raycast
    #endregion
    #region ints
    /// <summary>
    /// Score passed to AddScore for each found object; Start sets it to 10000.
    /// </summary>
    int pointsPerObject; //points per object

    #endregion
    #region gameobjects
    /// <summary>
    /// Child transform where the bingo effect is placed; it is null when the found object has no
    /// AnimationHolder/Pivot child.
    /// </summary>
    Transform pivot; //bingo position
    #endregion
    #region enums
    /// <summary>
    /// Cast to int, these index GeneralSettings' per-level arrays. levelSix is the numbered-round
    /// mode; levelSixTA is the timed mode, used whenever world2CurrentLevel is not level six.
    /// </summary>
    Enums.WorldTwoLevels levelSix, levelSixTA;
    #endregion

    #region start and call update
    /// <summary>
    /// Gives each of the first 42 objects a localized word by its position, so
    /// hiddenObjectsInThisGame must hold at least 42 entries in this order. StartGame then runs
    /// after the controller's delay. The words are set here before any Thai adjustment.
    /// </summary>
    void Start()
    {
        //make strings empty
        key = value = String.Empty;

        //set points per object
        pointsPerObject = 10000;

        //enum for level 6 & level six traversal across all
        levelSix = Enums.WorldTwoLevels.LEVEL_6; levelSixTA = Enums.WorldTwoLevels.LEVEL_6_TA;

        //set translated words
        gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
        gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.headphones;
        gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.Pennant;
        gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;
        gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.sneaker;
        gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
        gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.trafficCone;
        gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
        gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.airplane;
        gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.abacus;
        gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.bicycle;
        gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.flower;
        gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.drum;
        gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloons;
        gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
        gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.lollipop;
        gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.ColoredPencils;
        gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.ToyCar;
        gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
        gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.Whale;
        gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.ToyTrain;
        gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.StickHorse;
        gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.giraffe;
        gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenElephant;
        gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
        gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.xylophone;
        gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.ribbon;
        gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.sun;
        gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.bee;
        gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.SpinningTop;
        gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.SandShovel;
        gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.domino;
        gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.robot;
        gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.cap;
        gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
        gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperBoat;
        gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingPin;
        gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
        gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.DivingMask;
        gameController.hiddenObjectsInThisGame[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.DartArrows;
        gameController.hiddenObjectsInThisGame[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineCones;

        //call start game
        StartCoroutine(StartGame(gameController.startGameTime));
    }

    //start game
    IEnumerator StartGame(float startGameTime)
    {
        //wait before starting
        yield return new WaitForSeconds(startGameTime);

        //set start game variable to true class wise
        Variables.startGame = true;


        //fill dictionary
        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length); //construct dictionary
        //loop thought all objects and add to dictionary
        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
        {
            // Thai words pass through ThaiFontAdjuster. The adjusted word is written back into the
            // component, so both the dictionary and later reads of translatedWord see the adjusted
            // form.
            if (PlayerPrefs.GetString("choosenLanguage") == "_th") //translate
            {
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord =
                    ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            // Keyed by hiddenObjectName, not the GameObject name; Dictionary.Add throws if two
            // objects share a hiddenObjectName.
            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }
        // The trimming below keeps the first N keys, so shuffling first is what makes each round's
        // set random.
        gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

        //take keys to list
        keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

        //here we choose the items from dictionary for one level
        if (GeneralSettings.world2CurrentLevel == (int)levelSix)
        {
            //if keysToNotRepeat count > 0
            if (GeneralSettings.keysToNotRepeatLevelSix.Count != 0)
            {
                // Game 1 starts a fresh cycle: the held-back list from earlier rounds is emptied
                // instead of applied.
                if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 1) //reset keys
                {
                    for (int i = GeneralSettings.keysToNotRepeatLevelSix.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToNotRepeatLevelSix.RemoveAt(i);
                    }
                }
                //remove them from main list
                else
                {
                    // Objects already used in earlier rounds of this cycle are held back, so each
                    // round brings new objects until too few remain.
                    for (int i = 0; i < GeneralSettings.keysToNotRepeatLevelSix.Count; i++)
                    {
                        keys.Remove(GeneralSettings.keysToNotRepeatLevelSix[i]);
                    }
                    // Rounds left unfinished fill this list too: with fewer than a full round left, every object comes back
                    if (keys.Count < 12) { keys = new List<string>(gameController.hiddenObjectsDictionary.Keys); GeneralSettings.keysToNotRepeatLevelSix.Clear(); }
                }
            }

            //remove keys from last game
            if (GeneralSettings.keysToRepeatLevelSix.Count != 0)
            {
                // The two objects carried over from the last round are taken out before trimming
                // and added back after it. This way they are not counted in the trim and end up at
                // the end of the list.
                if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 1) //reset keys
                {
                    for (int i = GeneralSettings.keysToRepeatLevelSix.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToRepeatLevelSix.RemoveAt(i);
                    }
                }
                //remove them from main list
                else
                {
                    for (int i = 0; i < GeneralSettings.keysToRepeatLevelSix.Count; i++)
                    {
                        keys.Remove(GeneralSettings.keysToRepeatLevelSix[i]);
                    }
                }
            }

            #region getting all numbers ready for world 2 each level

            // The number of keys kept plus the carried-over keys gives the round's total, which
            // matches Win. Game 1 keeps 4 with none carried. Game 2 keeps 4 + 2 = 6, game 3 6 + 2
            // = 8, game 4 8 + 2 = 10, and games 5 and 6 10 + 2 = 12. The larger count in each
            // else-if applies when nothing was carried over. A carried-over count other than 0 or
            // 2 matches no branch, and nothing is trimmed.
            if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 1)
            {
                // Deleting from the end down to index 4 leaves indices 0 to 3; with four keys or
                // fewer, the loop does nothing.
                for (int i = keys.Count - 1; i >= 4; i--)
                {
                    keys.RemoveAt(i);
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 2)
            {
                if (GeneralSettings.keysToRepeatLevelSix.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 4; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelSix.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 6; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 3)
            {
                if (GeneralSettings.keysToRepeatLevelSix.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 6; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelSix.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 8; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 4)
            {
                if (GeneralSettings.keysToRepeatLevelSix.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 8; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelSix.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 5)
            {
                if (GeneralSettings.keysToRepeatLevelSix.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }

                    // From game 5 on, the held-back list starts again as a new empty list, so
                    // after this round it holds only this round's non-repeated keys.
                    GeneralSettings.keysToNotRepeatLevelSix=new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelSix.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                    {
                        keys.RemoveAt(i);
                    }
                    GeneralSettings.keysToNotRepeatLevelSix = new List<string>();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 6)
            {
                if (GeneralSettings.keysToRepeatLevelSix.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }

                    GeneralSettings.keysToNotRepeatLevelSix = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelSix.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                    {
                        keys.RemoveAt(i);
                    }

                    GeneralSettings.keysToNotRepeatLevelSix = new List<string>();
                }
            }

            //add keys to repeated to main list
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelSix.Count; i++)
            {
                // Carried-over keys go back in after trimming. For example, game 2 with two
                // carried over ends with 4 new + 2 repeated = 6 keys.
                keys.Add(GeneralSettings.keysToRepeatLevelSix[i]);
            }

            // Every dictionary entry not in the kept list is dropped, so the controller's
            // dictionary holds exactly this round's objects. keys is then rebuilt from the
            // dictionary, so its order follows dictionary enumeration. In the timed mode this
            // whole block is skipped and every entry stays.
            List<string> keysToRemove =
                    gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
            for (int i = 0; i < keysToRemove.Count; i++)
            {
                gameController.hiddenObjectsDictionary.Remove(keysToRemove[i]);
            }
            //take keys to list
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            #endregion

        }

        //pick items to find
        gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
        // The labels read keys[0] to keys[3]; a dictionary with fewer than four entries makes this
        // indexing throw.
        gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
        gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
        gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

        //enable colliders
        for (int i = 0; i < 4; i++)
        {
            // EnableCollider is called once per shown label, four times in all.
            gameController.EnableCollider();
        }

        //save keys to play again here
        if (GeneralSettings.world2CurrentLevel == (int)levelSix)
        {
            //save keys to play again next game
            GeneralSettings.keysToRepeatLevelSix = new List<string>();
            // The objects behind the first two labels are carried into the next numbered round and
            // shown there again.
            GeneralSettings.keysToRepeatLevelSix.Add(keys[0]); GeneralSettings.keysToRepeatLevelSix.Add(keys[1]);

            //remove repeat keys from keys
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelSix.Count; i++)
            {
                keys.Remove(GeneralSettings.keysToRepeatLevelSix[i]);
            }
            //save to not repeat keys
            for (int i = 0; i < keys.Count; i++)
            {
                // The remaining keys of this round are appended to the held-back list. It grows
                // across rounds until fewer than 12 keys would remain, or until game 1, 5 or 6
                // resets it.
                GeneralSettings.keysToNotRepeatLevelSix.Add(keys[i]);
            }
            
        }
    }

    //next update
    void Update()
    {
        //if starGame==true
        if (Variables.startGame)
        {
            //check for winn
            Win();

            //if player touches screen once
            if (Input.touchCount == 1)
            {
                //if user ended touch, check for found objects
                if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    //check if zoomed image is moving and check if is zooming
                    if (!Variables.isMovingZoomedImage && !Variables.isZooming)
                    {
                        // Only a single-finger touch that has just ended or been cancelled counts
                        // as a tap, and only while the zoomed image is neither moving nor zooming,
                        // so pans and pinches are not taken as guesses. Win runs earlier in this
                        // frame, so a find made here is counted on the next frame.
                        FindHiddenObjects();
                    }
                }
            }

            // Combo timing runs every frame while a combo is active, whether or not there was a
            // tap.
            if (gameController.combos.isCombo)
            {
                gameController.ComboByTime();
            }
        }
    }

    //check for win
    void Win()
    {
        // The win rule depends on the mode. The numbered level needs as many finds as the round
        // put in play: 4, 6, 8, 10, then 12 for games 5 and 6. The timed mode ends when TimeInt
        // reaches 0, and only while its game number is 1. SetWinParameters clears startGame, so
        // after the first win Update stops calling this.
        if (GeneralSettings.world2CurrentLevel == (int)levelSix)
        {
            //gameNumber1
            if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 1)
            {
                if (gameController.numberOfHiddenObjects == 4)
                {
                    //set win
                    SetWinParameters();
                }
            }
            //gameNumber2
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 2)
            {
                if (gameController.numberOfHiddenObjects == 6)
                {
                    //set win
                    SetWinParameters();
                }
            }
            //gameNumber3
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 3)
            {
                if (gameController.numberOfHiddenObjects == 8)
                {
                    //set win
                    SetWinParameters();
                }
            }
            //gameNumber4
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 4)
            {
                if (gameController.numberOfHiddenObjects == 10)
                {
                    //set win
                    SetWinParameters();
                }
            }
            //gameNumber5
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 5)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    //set win
                    SetWinParameters();
                }
            }
            //gameNumber6
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] == 6)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    //set win
                    SetWinParameters();
                }
            }
        }
        //if level 6 traversal across all
        else
        {
            //gameNumber1
            if (GeneralSettings.world2GameNumberInLevel[(int)levelSixTA] == 1)
            {
                // Any other timed-mode game number never triggers a win here.
                if (gameController.TimeInt == 0)
                {
                    //set win
                    SetWinParameters();
                }
            }
        }
    }

    //set win parameters
    void SetWinParameters()
    {
        //set game to false
        Variables.startGame = false;

        //increment number of game
        if (GeneralSettings.world2CurrentLevel == (int)levelSix)
        {
            // The game number stops at 6, so every round after game 6 reuses game 6's 12-object
            // setup.
            if (GeneralSettings.world2GameNumberInLevel[(int)levelSix] < 6)
            {
                GeneralSettings.world2GameNumberInLevel[(int)levelSix]++;
            }

            GeneralSettings.world2Points[(int)levelSix] += gameController.pointsSum;
            // The game number and points are written to PlayerPrefs so they outlast a restart; the
            // timed mode below saves only its points.
            PlayerPrefs.SetInt("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel[(int)levelSix]);
            PlayerPrefs.SetInt("pointsInLevelSix", GeneralSettings.world2Points[(int)levelSix]);
        }
        else
        {
            GeneralSettings.world2Points[(int)levelSixTA] += gameController.pointsSum;
            GeneralSettings.world2GameNumberInLevel[(int)levelSixTA] = GeneralSettings.world2GameNumberInLevel[(int)levelSixTA];


            PlayerPrefs.SetInt("pointsInLevelSixTA", GeneralSettings.world2Points[(int)levelSixTA]);
        }

        //add coins for completing the game
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

        //save coins
        PlayerPrefs.SetInt("coins", GeneralSettings.coins);

        //save
        PlayerPrefs.Save();

        //finish the game
        StartCoroutine(CallFinishLevelHolder());
    }

    //this is for calling and waitin for animation to finish at the same time
    IEnumerator CallFinishLevelHolder()
    {
        // The high-score menu appears 1.1 seconds after the win. By then Update has stopped
        // acting, because startGame is false.
        yield return new WaitForSeconds(1.1f);
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        highScoreScript.FinishHolderInHighScoreMenu();
        // Checks once per frame until the menu's layer-0 animation state reports normalizedTime of
        // 1 or more, meaning it has played through once.
        do
        {
            yield return null;
        } while (gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);

        // Deactivating the GameObject stops Update and any coroutines on this behaviour, so no
        // further taps or win checks run for the round.
        this.gameObject.SetActive(false);
    }

    //raycast for hidden objects
    void FindHiddenObjects()
    {
        //raycast from touch position
        result = gameController.RaycastFunct2D(Input.mousePosition);
        //is background
        if (result.Equals("Background"))
        {
            // A tap on the background counts as a wrong answer. Taps on buttons return at once, so
            // UI presses never count as misses. Any other name is matched against the object
            // GameObjects' names, and a name that matches none does nothing.
            gameController.WrongAnswer();
        }
        //is buttons
        else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonHint"))
        {
            return;
        }
        //is hiddenitem
        else
        {
            //find result
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
            {
                // Matching uses the GameObject's name, while the dictionary uses hiddenObjectName.
                // The loop does not stop at the first match, so every object with that name is
                // scored. Each match's Collider2D is then disabled, which removes it from 2D
                // physics hits.
                if (gameController.hiddenObjectsInThisGame[i].name.Equals(result))
                {
                    //set animation
                    gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();

                    //bingo
                    SetBingo(result, gameController.hiddenObjectsInThisGame[i]);

                    //disable collider
                    gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;

                    //add to the number of hidden objects
                    gameController.numberOfHiddenObjects++;

                    //add score
                    gameController.AddScore(pointsPerObject);

                    //leave out found words for bonus
                    key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                    // The found object's name and word are passed on so the controller can update
                    // its list. The combo fill, wrong-answer reset and hint disable then run in
                    // that order.
                    value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;
                    gameController.ChangeObjectInList(key, value);

                    //call fill
                    gameController.FillCombo();
                    //reset
                    gameController.ResetWrongAnswers();
                    //disable hint
                    gameController.DisableHint();
                }
            }
        }
    }

    //set bingo for hidden object
    void SetBingo(string result, GameObject hiddenObject)
    {
        //set bingo
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");
        // The bingo effect moves to the object's AnimationHolder/Pivot child when it has one, and
        // to the object's own position otherwise. Playing from normalized time 0 restarts the
        // bingo state even if it is still running.
        gameController.bingos.bingo.transform.position = (pivot != null) ? pivot.position : hiddenObject.transform.position;
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        //set text
        if (gameController.combos.combo2x)
        {
            // The flags are checked from 2x upward and the first one set wins. For example, with
            // combo3x and combo5x both set, the text reads X3; with none set, it reads X1.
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
    #endregion
}
