/*
 * Runs one hidden-object round of level four. After a start delay it gives each scene object a
 * localized word, builds a shuffled name-to-word dictionary, and trims it to the size set by the
 * current game number. Two objects carry over from the previous game, and earlier ones are held
 * back. Update sends single-touch releases to FindHiddenObjects, which matches the raycast hit,
 * scores it and notifies the controller, while Win polls the found count (or the timer in the TA
 * variant) every frame. On a win, SetWinParameters advances the game number and saves points and
 * coins. A coroutine then shows the high-score menu and deactivates this object. Progress lives in
 * static GeneralSettings and Variables fields, so the key lists persist between rounds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class Level4GameX : MonoBehaviour
{

    /// <summary>
    /// Supplies the object array, the dictionary, the item labels, score and combo state, and the
    /// raycast, so nearly every step here goes through it.
    /// </summary>
    public GameControllerLevel4 gameController;
    public HighScoreMenu highScoreScript;

    /// <summary>
    /// Candidate keys for the round: it starts as all shuffled keys and ends holding the keys kept
    /// in the dictionary, the first four of which are shown on screen.
    /// </summary>
    private List<string> keys;

    /// <summary>
    /// Name and translated word of the most recently found object, handed to ChangeObjectInList.
    /// </summary>
    private string key, value;

    // Raycast Result
    private string result;

    /// <summary>
    /// Fixed score passed to AddScore for every object found, before any combo handling the
    /// controller applies.
    /// </summary>
    private int pointsPerObject;
    /// <summary>
    /// Cached child transform used to place the bingo effect; it is looked up again on each find.
    /// </summary>
    private Transform pivot;

    /// <summary>
    /// Cast to int, these index gameNumberInLevel and points. Any currentLevel other than levelFour
    /// is handled as the TA variant in Win and SetWinParameters.
    /// </summary>
    private Enums.WorldOneLevels   levelFour,
                                   levelFourTA;

    /// <summary>
    /// Words are assigned by position, so the inspector order of hiddenObjectsInThisGame must match
    /// this list, and the array needs at least 43 entries or indexing throws. This runs before
    /// StartGame reads translatedWord.
    /// </summary>
    private void Start()
    {
        key = value = string.Empty;

        pointsPerObject   = 10000;
        levelFour         = Enums.WorldOneLevels.LEVEL_4;
        levelFourTA       = Enums.WorldOneLevels.LEVEL_4_TA;

        gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.babyStroller;
        gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.umbrella;
        gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
        gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.suitcase;
        gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.crown;
        gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.hotAirBalloon;
        gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
        gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
        gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.telescope;
        gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;
        gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.telephone;
        gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
        gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.djembe;
        gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottleOfWine;
        gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunflower;
        gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.Belt;
        gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.flamingo;
        gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
        gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.cactus;
        gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.Scooter;
        gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.GummyBear;


        gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.bicycle;
        gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.hat;
        gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.Snowflake;
        gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
        gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizzaSlice;
        gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
        gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.piggyBank;
        gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.sneakers;
        gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.giraffe;
        gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.pearls;
        gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.glassOfWine;


        gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.mask;
        gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.sailingShip;
        gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballGlove;
        gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.ToyTrain;
        gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
        gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.TableTennisRackets;
        gameController.hiddenObjectsInThisGame[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.Popcorn;
        gameController.hiddenObjectsInThisGame[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
        gameController.hiddenObjectsInThisGame[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.TeslaBall;

        // StartGame runs after gameController.startGameTime seconds. All dictionary and key setup
        // happens there, not here.
        StartCoroutine(StartGame(gameController.startGameTime));
    }

    /// <summary>
    /// Builds and trims the round's dictionary. Level-four rounds also read and rewrite the static
    /// repeat and not-repeat lists that link consecutive games.
    /// </summary>
    private IEnumerator StartGame(float startGameTime)
    {
        yield return new WaitForSeconds(startGameTime);

        // The flag is set before the dictionary is built, but the rest of this coroutine runs
        // without yielding, so setup finishes before any later Update reads the flag.
        Variables.startGame = true;

        // Capacity matches the object count. Add throws if two objects share a hiddenObjectName.
        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);

        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
        {
            // For the Thai language setting, each word is passed through ThaiFontAdjuster before
            // it enters the dictionary, so the labels and ChangeObjectInList receive the adjusted
            // text.
            if (PlayerPrefs.GetString("choosenLanguage") == "_th")
            {
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            // Keys come from HiddenObject.hiddenObjectName, while FindHiddenObjects matches taps
            // against the GameObject name; the two are separate values.
            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
                                                       gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }

        // SHUFFLE
        gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

        // SAVE
        keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

        // SETUP GAME
        if (GeneralSettings.currentLevel == (int)levelFour)
        {
            // On game 1 the exclusion list is emptied so every object is eligible. On later games
            // its keys are removed from the candidates.
            if (GeneralSettings.keysToNotRepeatLevelFour.Count != 0)
            {
                if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 1)
                {
                    // Removing from the end empties the list in place, leaving the same list
                    // object.
                    for (int i = GeneralSettings.keysToNotRepeatLevelFour.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToNotRepeatLevelFour.RemoveAt(i);
                    }
                }
                else
                {
                    // List.Remove returns false and changes nothing for a key that is not present.
                    for (int i = 0; i < GeneralSettings.keysToNotRepeatLevelFour.Count; i++)
                    {
                        keys.Remove(GeneralSettings.keysToNotRepeatLevelFour[i]);
                    }
                    // Rounds left unfinished fill this list too: with fewer than a full round left, every object comes back
                    if (keys.Count < 12) { keys = new List<string>(gameController.hiddenObjectsDictionary.Keys); GeneralSettings.keysToNotRepeatLevelFour.Clear(); }
                }
            }

            // Carried-over keys are taken out of the candidates here and appended after trimming,
            // so they can't be cut or counted twice. On game 1 the list is emptied, so nothing is
            // carried.
            if (GeneralSettings.keysToRepeatLevelFour.Count != 0)
            {
                if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 1)
                {
                    for (int i = GeneralSettings.keysToRepeatLevelFour.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToRepeatLevelFour.RemoveAt(i);
                    }
                }
                else
                {
                    for (int i = 0; i < GeneralSettings.keysToRepeatLevelFour.Count; i++)
                    {
                        keys.Remove(GeneralSettings.keysToRepeatLevelFour[i]);
                    }
                }
            }

            // Trimming keeps a set number of fresh keys, then two carried keys are added. Game 2
            // with two carried keeps 4 fresh, giving 6 objects, which is Win's target for game 2.
            // Games 3, 4, 5 and 6 keep 6, 8, 10 and 10 fresh, giving 8, 10, 12 and 12. Game 1
            // keeps 4 and adds none.
            if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 1)
            {
                for (int i = keys.Count - 1; i >= 4; i--)
                {
                    keys.RemoveAt(i);
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 2)
            {
                // Only counts of exactly 2 or 0 lead to a trim. The end of StartGame stores
                // exactly two keys for level four, and game 1 empties the list.
                if (GeneralSettings.keysToRepeatLevelFour.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 4; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelFour.Count == 0)
                {
                    // Without carried keys the fresh count alone must reach the target: 6 here,
                    // then 8, 10 and 12 in the games below.
                    for (int i = keys.Count - 1; i >= 6; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 3)
            {
                if (GeneralSettings.keysToRepeatLevelFour.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 6; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelFour.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 8; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 4)
            {
                if (GeneralSettings.keysToRepeatLevelFour.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 8; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelFour.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 5)
            {
                if (GeneralSettings.keysToRepeatLevelFour.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }
                    // Games 5 and 6 switch to a new empty exclusion list. Only this round's
                    // non-carried keys, added at the end of StartGame, are held back next time.
                    GeneralSettings.keysToNotRepeatLevelFour = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelFour.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                    {
                        keys.RemoveAt(i);
                    }
                    GeneralSettings.keysToNotRepeatLevelFour = new List<string>();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 6)
            {
                if (GeneralSettings.keysToRepeatLevelFour.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }
                    GeneralSettings.keysToNotRepeatLevelFour = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelFour.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                    {
                        keys.RemoveAt(i);
                    }
                    GeneralSettings.keysToNotRepeatLevelFour = new List<string>();
                }
            }

            // Appended after trimming, so the two carried objects are always in the round whatever
            // the trim cut.
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelFour.Count; i++)
            {
                keys.Add(GeneralSettings.keysToRepeatLevelFour[i]);
            }

            // The discard set is built into its own list first, so the dictionary isn't changed
            // while its key collection is being enumerated.
            List<string> keysToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();

            for (int i = 0; i < keysToRemove.Count; i++)
            {
                gameController.hiddenObjectsDictionary.Remove(keysToRemove[i]);
            }

            // The key list is rebuilt from the dictionary so both hold exactly the same set of
            // kept objects.
            keys = gameController.hiddenObjectsDictionary.Keys.ToList();
        }

        // SETUP
        gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
        // Only the first four keys get a label, so the dictionary must hold at least four entries
        // or this indexing throws.
        gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
        gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
        gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

        // EnableCollider is called four times, once for each label filled above.
        for (int i = 0; i < 4; i++)
        {
            gameController.EnableCollider();
        }

        // Records the hand-off to the next level-four game: the first two keys become the carried
        // pair, and the rest join the exclusion list.
        if (GeneralSettings.currentLevel == (int)levelFour)
        {
            // Replaces the previous carried pair outright. These two are then taken out of keys so
            // they don't also go into the exclusion list.
            GeneralSettings.keysToRepeatLevelFour = new List<string> { keys[0], keys[1] };

            for (int i = 0; i < GeneralSettings.keysToRepeatLevelFour.Count; i++)
            {
                keys.Remove(GeneralSettings.keysToRepeatLevelFour[i]);
            }

            // Appends rather than replaces, so the exclusion list grows across games until game 1,
            // games 5 and 6, or the refill check resets it.
            for (int i = 0; i < keys.Count; i++)
            {
                GeneralSettings.keysToNotRepeatLevelFour.Add(keys[i]);
            }

        }

    }

    /// <summary>
    /// Nothing runs until StartGame raises the flag. Win is checked every frame before input.
    /// </summary>
    private void Update()
    {
        if (Variables.startGame)
        {
            Win();

            // A tap registers only when exactly one finger lifts or is cancelled, and not while
            // the zoomed image is being dragged or zoomed. Multi-touch gestures are ignored.
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    if (!(Variables.isMovingZoomedImage || Variables.isZooming))
                    {
                        FindHiddenObjects();
                    }
                }
            }

            // While a combo is active, ComboByTime is called every frame.
            if (gameController.combos.isCombo)
            {
                gameController.ComboByTime();
            }
        }
    }

    /// <summary>
    /// Win targets per game number are 4, 6, 8, 10, 12 and 12 found objects, the same totals the
    /// setup trims to. The TA variant ends when TimeInt reaches 0 and is checked only when its game
    /// number is 1.
    /// </summary>
    private void Win()
    {
        if (GeneralSettings.currentLevel == (int)levelFour)
        {
            if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 1)
            {
                if (gameController.numberOfHiddenObjects == 4)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 2)
            {
                if (gameController.numberOfHiddenObjects == 6)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 3)
            {
                if (gameController.numberOfHiddenObjects == 8)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 4)
            {
                if (gameController.numberOfHiddenObjects == 10)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 5)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFour] == 6)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    SetWinParameters();
                }
            }
        }
        else
        {
            // The TA branch ignores the found count and waits for the timer.
            if (GeneralSettings.gameNumberInLevel[(int)levelFourTA] == 1)
            {
                if (gameController.TimeInt == 0)
                {
                    SetWinParameters();
                }
            }
        }
    }

    /// <summary>
    /// Clearing startGame first stops Update from calling Win again, so the progress and coin
    /// updates below happen once per round.
    /// </summary>
    private void SetWinParameters()
    {
        Variables.startGame = false;

        if (GeneralSettings.currentLevel == (int)levelFour)
        {
            // The game number is capped at 6, so after game 6 every round replays the game-6 setup
            // and target.
            if (GeneralSettings.gameNumberInLevel[(int)levelFour] < 6)
            {
                GeneralSettings.gameNumberInLevel[(int)levelFour]++;
            }
            // The round's pointsSum is added to the stored level total rather than replacing it.
            GeneralSettings.points[(int)levelFour] += gameController.pointsSum;
            // Game number and points are written to PlayerPrefs so the level resumes at the same
            // game.
            PlayerPrefs.SetInt("levelFourGameNumber",   GeneralSettings.gameNumberInLevel[(int)levelFour]);
            PlayerPrefs.SetInt("pointsInLevelFour",     GeneralSettings.points[(int)levelFour]);
        }
        else
        {
            GeneralSettings.points[(int)levelFourTA] += gameController.pointsSum;
            GeneralSettings.gameNumberInLevel[(int)levelFourTA] = GeneralSettings.gameNumberInLevel[(int)levelFourTA];
            PlayerPrefs.SetInt("pointsInLevelFourTA",     GeneralSettings.points[(int)levelFourTA]);
        }

        // Every win adds the fixed end-of-level coin amount, in both variants.
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

        PlayerPrefs.SetInt("coins",   GeneralSettings.coins);
        // Flushes the PlayerPrefs writes above to disk right away.
        PlayerPrefs.Save();

        StartCoroutine(CallFinishLevelHolder());
    }

    /// <summary>
    /// After a 1.1-second pause it opens the high-score menu, then samples layer 0 of that menu's
    /// Animator once per frame. When the normalized time reaches 1 it deactivates this GameObject,
    /// which also stops Update.
    /// </summary>
    private IEnumerator CallFinishLevelHolder()
    {
        yield return new WaitForSeconds(1.1f);

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        highScoreScript.FinishHolderInHighScoreMenu();

        AnimatorStateInfo stateInfo;
        do
        {
            // Yielding first gives the newly shown menu a frame before its animator state is
            // sampled.
            yield return null;

            stateInfo = gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

        } while (stateInfo.normalizedTime < 1.0f);

        gameObject.SetActive(false);
    }

    /// <summary>
    /// The raycast uses Input.mousePosition, which Unity fills from the touch on mobile. A
    /// Background hit counts as a wrong answer, UI hits are ignored, and any other hit is compared
    /// with each object's GameObject name. A name that matches nothing does nothing.
    /// </summary>
    private void FindHiddenObjects()
    {
        result = gameController.RaycastFunct2D(Input.mousePosition);

        if (result.Equals("Background"))
        {
            gameController.WrongAnswer();
        }
        else if (result.Equals("Buttons") ||
                 result.Equals("BuyCoins") ||
                 result.Equals("ButtonHint")) { return; }
        else
        {
            // The loop does not stop at the first match, so every array entry whose name equals
            // the hit is processed.
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
            {
                if (gameController.hiddenObjectsInThisGame[i].name.Equals(result))
                {
                    // Plays the first Animation found on the object or its children.
                    gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();
                    SetBingo(result, gameController.hiddenObjectsInThisGame[i]);

                    // Disabling the collider stops the raycast from hitting this object again, so
                    // it can't be counted or scored twice.
                    gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;
                    // Win compares this count with the game's target on the next frame.
                    gameController.numberOfHiddenObjects++;
                    gameController.AddScore(pointsPerObject);

                    // The HiddenObject name and word are passed on, not the GameObject name used
                    // for matching.
                    key   = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                    value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;

                    gameController.ChangeObjectInList(key, value);

                    // The combo is filled, wrong-answer tracking is reset and the hint is turned
                    // off after each correct find.
                    gameController.FillCombo();
                    gameController.ResetWrongAnswers();
                    gameController.DisableHint();
                }
            }
        }
    }

    /// <summary>
    /// Places the bingo effect on the child at AnimationHolder/Pivot, or at the object's own
    /// position if there is no such child. The state restarts from time 0 on whichever layer holds
    /// it (-1). The label shows the first active combo flag from 2x to 6x, or X1 if none is set.
    /// </summary>
    private void SetBingo(string result, GameObject hiddenObject)
    {
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");
        gameController.bingos.bingo.transform.position = pivot != null ? pivot.position : hiddenObject.transform.position;
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        // this indicates a mulplipier
        if (gameController.combos.combo2x)
        {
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
        else { gameController.bingos.bingoMultiplierText.text = "X1"; }
    }

}
