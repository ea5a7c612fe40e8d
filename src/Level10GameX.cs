/*
 * Runs one hidden-object level of world two in two modes: level ten, played as a chain of rounds
 * that grow in size, and its timed variant. Start fills in each object's translated word. After a
 * delay it builds a shuffled name-to-word dictionary and, for level ten, trims it to the round's
 * size while carrying over and excluding keys kept in GeneralSettings from earlier rounds. Update
 * checks for a win every frame and turns a released single touch into a raycast; a found object
 * scores, updates the item list and feeds the combo. Winning saves points, round number and coins,
 * opens the high-score menu and deactivates this object once that menu's animation ends.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Level10GameX : MonoBehaviour
{
    public GameControllerLevel10 gameController;
    public HighScoreMenu highScoreScript;
    
    /// <summary>
    /// Working list of dictionary keys; after setup, its first four entries fill the item slots.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// key and value hold the name and word of the last object found, which are passed on to
    /// ChangeObjectInList.
    /// </summary>
    private string key;
    private string value;
    /// <summary>
    /// Name returned by the raycast for the current tap.
    /// </summary>
    private string result;
    private int pointsPerObject;
    
    private Transform pivot;
    
    /// <summary>
    /// levelTen and levelTenTA index the world-two arrays that hold the round number and points of
    /// the two modes.
    /// </summary>
    private Enums.WorldTwoLevels levelTen;
    private Enums.WorldTwoLevels levelTenTA;
    
    
    void Start()
    {
        key = value = string.Empty;
        pointsPerObject = 10000;
        
        levelTen = Enums.WorldTwoLevels.LEVEL_10;
        levelTenTA = Enums.WorldTwoLevels.LEVEL_10_TA;
        
        #region TranslateWords

        // Matching is by position, so the order of hiddenObjectsInThisGame must follow these words
        // and the array needs at least 42 entries.
        gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
        gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.SafetyHelmet;
        gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.truck;
        gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.oranges;
        gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubiksCube;
        gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.bicycle;
        gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.mask;
        gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.record;
        gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.umbrella;
        gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
        gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.airplane;
        gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
        gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
        gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.flower;
        gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.paddle;
        gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.coconut;
        gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.backpack;
        gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.kendama;
        gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.Pin;
        gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.button;
        gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.Weight;
        gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.Rainbow;
        gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.OrigamiBird;
        gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.monkey;
        gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.muffin;
        gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushrooms;
        gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pencil;
        gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.Stapler;
        gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.musicNote;
        gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.playingCard;
        gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.owl;
        gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.moustache;
        gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.milkshake;
        gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
        gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.anchor;
        gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.candyCane;
        gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.Footprint;
        gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.Alligator;
        gameController.hiddenObjectsInThisGame[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.rugbyBall;
        gameController.hiddenObjectsInThisGame[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.chessPiece;

        #endregion

        // Waits gameController.startGameTime seconds before setting up the objects.
        StartCoroutine(StartGame(gameController.startGameTime));
        
    }

    IEnumerator StartGame(float startGameTime)
    {
        yield return new WaitForSeconds(startGameTime);
        
        
            #region Set HiddenObjects

            Variables.startGame = true;
            // Keyed by hiddenObjectName; Add throws if two objects share a name.
            gameController.hiddenObjectsDictionary =
                new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
            {
                // The adjusted text is written back onto the object, so the dictionary and all
                // later reads use the Thai-adjusted form.
                if (PlayerPrefs.GetString("choosenLanguage") == "_th")
                {
                    gameController.hiddenObjectsInThisGame[i]
                        .GetComponent<HiddenObject>().translatedWord =                           
                                ThaiFontAdjuster.Adjust(
                                    gameController.hiddenObjectsInThisGame[i]
                                        .GetComponent<HiddenObject>().translatedWord);      
                }
                
                gameController.hiddenObjectsDictionary.Add(
                    gameController.hiddenObjectsInThisGame[i]
                        .GetComponent<HiddenObject>().hiddenObjectName,
                    gameController.hiddenObjectsInThisGame[i]
                        .GetComponent<HiddenObject>().translatedWord);
            }

            // After shuffling, the key order decides which objects are shown and which are dropped
            // below.
            gameController.hiddenObjectsDictionary =
                Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            #endregion

            #region LevelTenShowFourObjectsFirst

            // Round sizes by game number: round 1 shows 4, rounds 2 to 4 show 6, 8 and 10, and
            // rounds 5 and 6 show 12. When two keys carry over, two fewer new keys are kept so the
            // total still matches.
            if (GeneralSettings.world2CurrentLevel == (int) levelTen)
            {
                // On the first round the stored history is emptied; on later rounds, keys already
                // used are taken out of the candidates.
                if (GeneralSettings.keysToNotRepeatLevelTen.Count != 0)
                {
                    if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 1)
                    {
                        for (int i = GeneralSettings.keysToNotRepeatLevelTen.Count - 1; i >= 0; i--)
                        {
                            GeneralSettings.keysToNotRepeatLevelTen.RemoveAt(i);
                        }
                    }
                    else
                    {
                        // Example: if 32 keys are on the skip list, 42 − 32 leaves 10, which is
                        // below 12, so all 42 return and the list is cleared.
                        for (int i = 0; i < GeneralSettings.keysToNotRepeatLevelTen.Count; i++)
                        {
                            keys.Remove(GeneralSettings.keysToNotRepeatLevelTen[i]);
                        }
                        // Rounds left unfinished fill this list too: with fewer than a full round left, every object comes back
                        if (keys.Count < 12) { keys = new List<string>(gameController.hiddenObjectsDictionary.Keys); GeneralSettings.keysToNotRepeatLevelTen.Clear(); }
                    }
                }

                // Carried-over keys are removed here and re-added at the end, so they appear only
                // once and are not cut by the trimming below.
                if (GeneralSettings.keysToRepeatLevelTen.Count != 0)
                {
                    if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 1)
                    {
                        for (int i = GeneralSettings.keysToRepeatLevelTen.Count - 1; i >= 0; i--)
                        {
                            GeneralSettings.keysToRepeatLevelTen.RemoveAt(i);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < GeneralSettings.keysToRepeatLevelTen.Count; i++)
                        {
                            keys.Remove(GeneralSettings.keysToRepeatLevelTen[i]);
                        }
                    }
                }

                // Trimming keeps the first N shuffled keys. Example: round 3 with two carried keys
                // keeps 6, and adding the 2 back gives 8, which matches Win's threshold for that
                // round.
                if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 1)
                {
                    for (int i = keys.Count - 1; i >= 4; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 2)
                {
                    // After any level-ten round, two keys are stored to carry over, so the count
                    // of 2 is the usual case; 0 occurs only when the list was never filled or was
                    // just cleared.
                    if (GeneralSettings.keysToRepeatLevelTen.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 4; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                    else if (GeneralSettings.keysToRepeatLevelTen.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 6; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 3)
                {
                    if (GeneralSettings.keysToRepeatLevelTen.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 6; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                    else if (GeneralSettings.keysToRepeatLevelTen.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 8; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 4)
                {
                    if (GeneralSettings.keysToRepeatLevelTen.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 8; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                    else if (GeneralSettings.keysToRepeatLevelTen.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 10; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 5)
                {
                    if (GeneralSettings.keysToRepeatLevelTen.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 10; i--)
                        {
                            keys.RemoveAt(i);
                        }

                        // A new list here lets the history start over; only the keys stored at the
                        // end of this round go into it.
                        GeneralSettings.keysToNotRepeatLevelTen = new List<string>();
                    }
                    else if (GeneralSettings.keysToRepeatLevelTen.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 12; i--)
                        {
                            keys.RemoveAt(i);
                        }

                        GeneralSettings.keysToNotRepeatLevelTen = new List<string>();
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 6)
                {
                    if (GeneralSettings.keysToRepeatLevelTen.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 10; i--)
                        {
                            keys.RemoveAt(i);
                        }

                        // The game number stops at 6, so every later round repeats this branch
                        // with 12 objects and a fresh history.
                        GeneralSettings.keysToNotRepeatLevelTen = new List<string>();
                    }
                    else if (GeneralSettings.keysToRepeatLevelTen.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 12; i--)
                        {
                            keys.RemoveAt(i);
                        }

                        GeneralSettings.keysToNotRepeatLevelTen = new List<string>();
                    }
                }

                // The carried keys go back in after the new ones.
                for (int i = 0; i < GeneralSettings.keysToRepeatLevelTen.Count; i++)
                {
                    keys.Add(GeneralSettings.keysToRepeatLevelTen[i]);
                }

                // Drops every object not chosen for this round, so the dictionary holds exactly
                // this round's set; keys is then rebuilt from it so both agree.
                List<string> keysToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
                for (int i = 0; i < keysToRemove.Count; i++)
                {
                    gameController.hiddenObjectsDictionary.Remove(keysToRemove[i]);
                }

                keys = gameController.hiddenObjectsDictionary.Keys.ToList();
            }

            #endregion

            #region SetItemsText

            // Needs at least four keys; level ten always keeps at least four, and the timed mode
            // uses the whole shuffled dictionary.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];

            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            #endregion

            for (int i = 0; i < 4; i++)
            {
                gameController.EnableCollider();
            }

            #region StoreVisibleObjects

            // The first two keys become the next round's carried keys, and the rest are recorded
            // so later rounds skip them. Example: a round of 8 stores 2 to carry and adds 6 to the
            // skip list.
            if (GeneralSettings.world2CurrentLevel == (int) levelTen)
            {
                GeneralSettings.keysToRepeatLevelTen = new List<string> { keys[0], keys[1] };
                for (int i = 0; i < GeneralSettings.keysToRepeatLevelTen.Count; i++)
                {
                    keys.Remove(GeneralSettings.keysToRepeatLevelTen[i]);
                }

                for (int i = 0; i < keys.Count; i++)
                {
                    GeneralSettings.keysToNotRepeatLevelTen.Add(keys[i]);
                }
            }

            #endregion
        
    }
    
    #region Update/Win
    
    void Update()
    {
        // Win runs before input each frame; once it calls SetWinParameters, startGame is false and
        // this whole block stops.
        if (Variables.startGame)
        {
            Win();
            
            // A tap counts only when exactly one touch has ended or been canceled, and not while
            // the image is being zoomed or dragged.
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    if (!Variables.isMovingZoomedImage && !Variables.isZooming)
                    {
                        FindHiddenObjects();
                    }
                }
            }
            
            if (gameController.combos.isCombo)
            {
                gameController.ComboByTime();
            }
        }
    }

    private void Win()
    {
        // Win thresholds by round, counting objects found: 4, 6, 8, 10, 12 and 12.
        if (GeneralSettings.world2CurrentLevel == (int) levelTen)
        {
            if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 1)
            {
                if (gameController.numberOfHiddenObjects == 4)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 2)
            {
                if (gameController.numberOfHiddenObjects == 6)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 3)
            {
                if (gameController.numberOfHiddenObjects == 8)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 4)
            {
                if (gameController.numberOfHiddenObjects == 10)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 5)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] == 6)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    SetWinParameters();
                }
            }
        }
        else if (GeneralSettings.world2GameNumberInLevel[(int) levelTenTA] == 1)
        {
            if (gameController.TimeInt == 0)
            {
                SetWinParameters();
            }
        }
    }

    void SetWinParameters()
    {
        // Cleared first so Update no longer calls Win and the rewards below are added only once.
        Variables.startGame = false;

        if (GeneralSettings.world2CurrentLevel == (int) levelTen)
        {
            // The round number rises by one per win, up to 6, and is saved, so the next level-ten
            // start uses the next round size.
            if (GeneralSettings.world2GameNumberInLevel[(int) levelTen] < 6)
                GeneralSettings.world2GameNumberInLevel[(int) levelTen] += 1;

            // Points are added to the level total rather than replacing it, so the saved value
            // sums all rounds.
            GeneralSettings.world2Points[(int) levelTen] += gameController.pointsSum;
            PlayerPrefs.SetInt("levelTenGameNumber", GeneralSettings.world2GameNumberInLevel[(int) levelTen]);
            PlayerPrefs.SetInt("pointsInLevelTen", GeneralSettings.world2Points[(int) levelTen]);
        }
        else
        {
            // The timed mode saves only its points; its round number is not changed.
            GeneralSettings.world2Points[(int) levelTenTA] += gameController.pointsSum;
            GeneralSettings.world2GameNumberInLevel[(int) levelTenTA] =
                GeneralSettings.world2GameNumberInLevel[(int) levelTenTA];
            PlayerPrefs.SetInt("pointsInLevelTenTA", GeneralSettings.world2Points[(int) levelTenTA]);
        }

        // Both modes add the same end-of-level coins.
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
        PlayerPrefs.SetInt("coins", GeneralSettings.coins);

        PlayerPrefs.Save();

        StartCoroutine(CallFinishLevelHolder());
    }

    IEnumerator CallFinishLevelHolder()
    {
        yield return new WaitForSeconds(1.1f); // esperar a animacao do final do jogo
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        highScoreScript.FinishHolderInHighScoreMenu();

        // Polls each frame until layer 0 of the high-score menu's animator has played through
        // once.
        AnimatorStateInfo stateInfo;
        do
        {
            yield return null;
            stateInfo = gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        } while (stateInfo.normalizedTime < 1.0f);

        // Deactivating this object stops its Update loop.
        gameObject.SetActive(false);
    }

    #endregion

    #region IdentifyHiddenObject/SetBingo

    private void FindHiddenObjects()
    {
        result = gameController.RaycastFunct2D(Input.mousePosition);
        // A tap on the background counts as a wrong answer, while taps on buttons, coin purchase
        // or hint are ignored.
        if (result.Equals("Background"))
        {
            gameController.WrongAnswer();
        }
        else
        {
            if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonHint"))
            {
                return;
            }

            // Matches on the GameObject name; when nothing matches, the tap has no effect.
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
            {
                if (gameController.hiddenObjectsInThisGame[i].name.Equals(result))
                {
                    gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();

                    SetBingo(result, gameController.hiddenObjectsInThisGame[i]);
                    // Disabling the collider keeps a found object from being hit and counted
                    // again.
                    gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;
                    gameController.numberOfHiddenObjects++;
                    gameController.AddScore(pointsPerObject);

                    key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                    value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;
                    // key and value are set just before this call so it receives the found
                    // object's name and translated word.
                    gameController.ChangeObjectInList(key, value);
                    gameController.FillCombo();
                    gameController.ResetWrongAnswers();
                    gameController.DisableHint();
                }
            }
        }
    }

    private void SetBingo(string result, GameObject hiddenObject)
    {
        // The bingo marker goes to the child at AnimationHolder/Pivot when there is one, and to
        // the object itself otherwise.
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");
        gameController.bingos.bingo.transform.position = pivot != null ? pivot.position : hiddenObject.transform.position;
        
        // Restarts the bingo state from time 0, even if it is still playing.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        // The first flag that is set, checked from 2x up to 6x, decides the label; with none set
        // it reads X1.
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
        else
        {
            gameController.bingos.bingoMultiplierText.text = "X1";
        }
    }

    #endregion
}
