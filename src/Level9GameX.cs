/*
 * Runs one round of a hidden-object level, either as a staged level or as a variant that ends when
 * gameController.TimeInt reaches zero. Start attaches localized words to the scene's objects.
 * After a delay, StartGame builds a shuffled name-to-word dictionary, trims it to the round's size
 * using key lists that GeneralSettings keeps between rounds, and shows the first four words.
 * Update checks Win every frame and sends single taps to FindHiddenObjects, which raises the found
 * count that Win compares against. SetWinParameters saves progress to PlayerPrefs, and
 * CallFinishLevelHolder then opens the high score menu and deactivates this object.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Level9GameX : MonoBehaviour {

    public GameControllerLevel9 gameController;
    public HighScoreMenu highScoreScript;

    /// <summary>
    /// Working list of dictionary keys for the round. In the staged level StartGame trims and
    /// refills it, then reuses it to build the repeat and no-repeat lists.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// Name and word of the most recently found object, passed to ChangeObjectInList.
    /// </summary>
    private string key;
    private string value;
    private string result;
    /// <summary>
    /// Score passed to AddScore for each found object; Start sets it to 10000.
    /// </summary>
    private int pointsPerObject;
    private Transform pivot;

    /// <summary>
    /// These enum values are cast to int to index GeneralSettings.world2GameNumberInLevel and
    /// world2Points. levelNineTA selects the entries for the mode whose win depends on TimeInt.
    /// </summary>
    private Enums.WorldTwoLevels levelNine, levelNineTA;

    void Start() {
        //GLOBAL VARIABLES
        key = value = string.Empty;
        pointsPerObject = 10000;
        levelNine = Enums.WorldTwoLevels.LEVEL_9;
        levelNineTA = Enums.WorldTwoLevels.LEVEL_9_TA;

        //Setup translations
        gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.dragonfly;
        gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.PlushBird;
        gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.rocket;
        gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.trebleClef;
        gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.palmTree;
        gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.dolphin;
        gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.anchor;
        gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.lobster;
        gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.cocktail;
        gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.Whale;
        gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.SheepSticker;
        gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperBoat;
        gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;
        gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.flowers;
        gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.spyglass;
        gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.LittleTree;
        gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.Stork;
        gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopus;
        gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.CoconutShake;
        gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.watermelon;
        gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.airplane;
        gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
        gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
        gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.giraffe;
        gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
        gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.Zipline;
        gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
        gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.swimfins;
        gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
        gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
        gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.star;
        gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.Clew;
        gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
        gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.fishingRod;
        gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.BadmintonRackets;
        gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.DivingMask;
        gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.wine;
        gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.MessageinaBottle;
        gameController.hiddenObjectsInThisGame[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.Paddles;
        gameController.hiddenObjectsInThisGame[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.PickupTruck;

        // Play waits startGameTime seconds, and Update ignores input until StartGame sets
        // Variables.startGame.
        StartCoroutine(StartGame(gameController.startGameTime));
    }

    IEnumerator StartGame(float startGameTime) {
        yield return new WaitForSeconds(startGameTime);
        // The flag is raised before setup, but the rest of this coroutine runs without another
        // yield, so the dictionary and texts are ready before Update next reads it.
        Variables.startGame = true;
        //Put random words in dictionary
        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);
        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++) {
            // When the chosen language is Thai, each word goes through ThaiFontAdjuster before
            // entering the dictionary; the preference is read again on every iteration.
            if (PlayerPrefs.GetString("choosenLanguage") == "_th") {
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            // Dictionary.Add throws ArgumentException on a duplicate key, so every
            // hiddenObjectName must be unique.
            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }
        //Shuffle
        gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
        // keys copies the shuffled dictionary's key order, and the trims below keep keys from its
        // front.
        keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
        //Specific level settings
        if (GeneralSettings.world2CurrentLevel == (int)levelNine) {
            //Remove n keys that should not repeat anymore
            if (GeneralSettings.keysToNotRepeatLevelNine.Count != 0) {
                // Round one starts a fresh cycle, so the list left from earlier play is emptied
                // instead of applied.
                if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 1) {
                    //Remove all
                    for (int i = GeneralSettings.keysToNotRepeatLevelNine.Count - 1; i >= 0; i--) {
                        GeneralSettings.keysToNotRepeatLevelNine.RemoveAt(i);
                    }
                }
                else {
                    //Remove given keys
                    for (int i = 0; i < GeneralSettings.keysToNotRepeatLevelNine.Count; i++) {
                        // List.Remove drops only the first match and does nothing for a key that
                        // is already gone.
                        keys.Remove(GeneralSettings.keysToNotRepeatLevelNine[i]);
                    }
                    // Rounds left unfinished fill this list too: with fewer than a full round left, every object comes back
                    if (keys.Count < 12) { keys = new List<string>(gameController.hiddenObjectsDictionary.Keys); GeneralSettings.keysToNotRepeatLevelNine.Clear(); }
                }
            }
            //Remove 2 keys that should not repeat anymore
            if (GeneralSettings.keysToRepeatLevelNine.Count != 0) {
                // Repeat keys are removed here and appended again after the trim, so the trim can
                // never cut them out.
                if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 1) {
                    //Remove all
                    for (int i = GeneralSettings.keysToRepeatLevelNine.Count - 1; i >= 0; i--) {
                        GeneralSettings.keysToRepeatLevelNine.RemoveAt(i);
                    }
                }
                else {
                    //Remove given keys
                    for (int i = 0; i < GeneralSettings.keysToRepeatLevelNine.Count; i++) {
                        keys.Remove(GeneralSettings.keysToRepeatLevelNine[i]);
                    }
                }
            }
            //Remove previous stage keys fromthe dictionary
            if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 1) {
                // Counting down from the end removes everything after index 3; for 42 keys this
                // loop runs 38 times and leaves indexes 0 to 3.
                for (int i = keys.Count - 1; i >= 4; i--) {
                    keys.RemoveAt(i);
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 2) {
                // For example, 42 keys minus 2 no-repeat and 2 repeat keys leaves 38. This cut
                // keeps 4, and the pair added below makes 6.
                if (GeneralSettings.keysToRepeatLevelNine.Count == 2) {
                    for (int i = keys.Count - 1; i >= 4; i--) {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelNine.Count == 0) {
                    for (int i = keys.Count - 1; i >= 6; i--) {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 3) {
                if (GeneralSettings.keysToRepeatLevelNine.Count == 2) {
                    for (int i = keys.Count - 1; i >= 6; i--) {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelNine.Count == 0) {
                    for (int i = keys.Count - 1; i >= 8; i--) {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 4) {
                if (GeneralSettings.keysToRepeatLevelNine.Count == 2) {
                    for (int i = keys.Count - 1; i >= 8; i--) {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelNine.Count == 0) {
                    for (int i = keys.Count - 1; i >= 10; i--) {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 5) {
                if (GeneralSettings.keysToRepeatLevelNine.Count == 2) {
                    for (int i = keys.Count - 1; i >= 10; i--) {
                        keys.RemoveAt(i);
                    }
                    // The no-repeat list is replaced before the end of StartGame appends to it, so
                    // from round five on it holds only the current round's keys.
                    GeneralSettings.keysToNotRepeatLevelNine = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelNine.Count == 0) {
                    for (int i = keys.Count - 1; i >= 12; i--) {
                        keys.RemoveAt(i);
                    }
                    GeneralSettings.keysToNotRepeatLevelNine = new List<string>();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 6) {
                if (GeneralSettings.keysToRepeatLevelNine.Count == 2) {
                    for (int i = keys.Count - 1; i >= 10; i--) {
                        keys.RemoveAt(i);
                    }
                    GeneralSettings.keysToNotRepeatLevelNine = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelNine.Count == 0) {
                    for (int i = keys.Count - 1; i >= 12; i--) {
                        keys.RemoveAt(i);
                    }
                    GeneralSettings.keysToNotRepeatLevelNine = new List<string>();
                }
            }
            //Add n keys from keysToRepeatLevelNine list
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelNine.Count; i++) {
                keys.Add(GeneralSettings.keysToRepeatLevelNine[i]);
            }

            //Remove all but the n + 2 keys from the actual dictionary used in the game
            List<string> keysToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
            for (int i = 0; i < keysToRemove.Count; i++) {
                gameController.hiddenObjectsDictionary.Remove(keysToRemove[i]);
            }
            // keys is reread from the trimmed dictionary so the indexes below refer to entries
            // that still exist.
            keys = gameController.hiddenObjectsDictionary.Keys.ToList();
        }
        //Setup the texts with dictionary values
        gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
        gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
        gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
        gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
        //Setup hidden objects colliders
        for (int i = 0; i < 4; i++) {
            gameController.EnableCollider();
        }
        //Specific level configs when a game is done
        if (GeneralSettings.world2CurrentLevel == (int)levelNine) {
            //Setup the keysToRepeatLevelNine list
            // The first two keys become the repeat pair for the next round.
            GeneralSettings.keysToRepeatLevelNine = new List<string> { keys[0], keys[1] };
            //Setup the keysToNotRepeatLevelNine list
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelNine.Count; i++) {
                // The pair is removed before the rest is appended, so no key ends up in both
                // lists.
                keys.Remove(GeneralSettings.keysToRepeatLevelNine[i]);
            }
            for (int i = 0; i < keys.Count; i++) {
                // The no-repeat list accumulates across rounds unless round one, rounds five and
                // six, or the reset above empties it. In round three, for example, 8 objects minus
                // the pair appends 6 keys.
                GeneralSettings.keysToNotRepeatLevelNine.Add(keys[i]);
            }
        }
    }

    /// <summary>
    /// Win runs before input handling, so a round ends on the frame after its last object is
    /// counted.
    /// </summary>
    void Update() {
        if (Variables.startGame == true) {
            Win();
            //User touches only once
            if (Input.touchCount == 1) {
                // Only a single finger lifting or being cancelled counts as a tap. The raycast
                // reads Input.mousePosition, not the touch's own position.
                if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled) {
                    //Check if the image is not zoomed
                    if (!Variables.isMovingZoomedImage && !Variables.isZooming) {
                        FindHiddenObjects();
                    }
                }
            }
            //Fill Combo over time
            if (gameController.combos.isCombo == true) {
                gameController.ComboByTime();
            }
        }
    }

    /// <summary>
    /// Targets of 4, 6, 8, 10, 12 and 12 equal the dictionary sizes that StartGame builds for
    /// rounds one to six.
    /// </summary>
    private void Win() {
        if (GeneralSettings.world2CurrentLevel == (int)levelNine) {
            if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 1) {
                if (gameController.numberOfHiddenObjects == 4) {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 2) {
                if (gameController.numberOfHiddenObjects == 6) {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 3) {
                if (gameController.numberOfHiddenObjects == 8) {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 4) {
                if (gameController.numberOfHiddenObjects == 10) {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 5) {
                if (gameController.numberOfHiddenObjects == 12) {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] == 6) {
                if (gameController.numberOfHiddenObjects == 12) {
                    SetWinParameters();
                }
            }
        }
        else if (GeneralSettings.world2GameNumberInLevel[(int)levelNineTA] == 1) {
            if (gameController.TimeInt == 0) {
                SetWinParameters();
            }
        }
    }
    /// <summary>
    /// Clearing Variables.startGame first stops Win and tap handling, so this runs once per round.
    /// </summary>
    private void SetWinParameters() {
        //Stop game
        Variables.startGame = false;
        if (GeneralSettings.world2CurrentLevel == (int)levelNine) {
            //Increment game number
            if (GeneralSettings.world2GameNumberInLevel[(int)levelNine] < 6) {
                GeneralSettings.world2GameNumberInLevel[(int)levelNine]++;
            }
            //Update points
            GeneralSettings.world2Points[(int)levelNine] += gameController.pointsSum;
            //Set points in Prefs
            PlayerPrefs.SetInt("levelNineGameNumber", GeneralSettings.world2GameNumberInLevel[(int)levelNine]);
            // Progress is written under fixed PlayerPrefs keys, and PlayerPrefs.Save below writes
            // it to storage together with the coins.
            PlayerPrefs.SetInt("pointsInLevelNine", GeneralSettings.world2Points[(int)levelNine]);
        }
        else {
            //Update points
            GeneralSettings.world2Points[(int)levelNineTA] += gameController.pointsSum;
            //Update game number
            GeneralSettings.world2GameNumberInLevel[(int)levelNineTA] = GeneralSettings.world2GameNumberInLevel[(int)levelNineTA];
            //Set points in Prefs
            PlayerPrefs.SetInt("pointsInLevelNineTA", GeneralSettings.world2Points[(int)levelNineTA]);
        }
        // Coins are added in both modes.
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
        PlayerPrefs.SetInt("coins", GeneralSettings.coins);
        PlayerPrefs.Save();
        StartCoroutine(CallFinishLevelHolder());
    }
    /// <summary>
    /// Waits 1.1 seconds, opens the high score menu and starts its holder animation, then waits for
    /// that animation to end before deactivating this GameObject, which also stops its Update and
    /// its coroutines.
    /// </summary>
    private IEnumerator CallFinishLevelHolder() {
        yield return new WaitForSeconds(1.1f);
        //Open high score menu
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);

        //Finish holder animation (pick up items animation)
        highScoreScript.FinishHolderInHighScoreMenu();

        //CALLSTACK TO WAIT FOR THE ANIMATION TO BE COMPLETED

        AnimatorStateInfo stateInfo;
        // Yielding before the first read gives the menu's Animator a frame to enter its new state.
        // The loop ends once the base layer's normalizedTime reaches 1, meaning one full play of
        // the current state.
        do {
            yield return null;
            stateInfo = gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        } while (stateInfo.normalizedTime < 1);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// RaycastFunct2D returns a name. "Background" counts as a miss, the three button names are
    /// ignored, and any other name is compared with each object's GameObject name; a name that
    /// matches nothing has no effect.
    /// </summary>
    private void FindHiddenObjects() {
        result = gameController.RaycastFunct2D(Input.mousePosition);
        //Wrong answer
        if (result.Equals("Background")) {
            gameController.WrongAnswer();
        }
        else {
            if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonHint")) {
                return;
            }
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++) {
                // Matching uses the GameObject name, while hiddenObjectName is what gets passed
                // on. The loop does not stop at a match, so every object with that name is
                // processed.
                if (gameController.hiddenObjectsInThisGame[i].name.Equals(result)) {
                    //Right animation
                    gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();
                    //Set bingo
                    SetBingo(result, gameController.hiddenObjectsInThisGame[i]);
                    //Disable collider
                    gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;
                    //Update level specific related game controller variables
                    gameController.numberOfHiddenObjects++;
                    // Each find adds pointsPerObject and raises numberOfHiddenObjects, which Win
                    // compares with the round target. The collider disabled just above keeps the
                    // same object from being counted twice.
                    gameController.AddScore(pointsPerObject);
                    key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                    value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;
                    gameController.ChangeObjectInList(key, value);
                    //Fill combo bubbles
                    gameController.FillCombo();
                    //Reset wrong answers
                    gameController.ResetWrongAnswers();
                    //Disable Hint
                    gameController.DisableHint();
                }
            }
        }
    }
    /// <summary>
    /// Moves the shared bingo effect onto the found object, restarts it, and labels it with the
    /// active combo multiplier.
    /// </summary>
    private void SetBingo(string result, GameObject hiddenObject) {
        //Set pivot
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");
        if (pivot != null) {
            gameController.bingos.bingo.transform.position = pivot.position;
        }
        else {
            gameController.bingos.bingo.transform.position = hiddenObject.transform.position;
        }
        // Layer -1 with normalized time 0 restarts the state from its beginning, even if it is
        // already playing.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        //Set multiplier according to combo
        if (gameController.combos.combo2x) {
            gameController.bingos.bingoMultiplierText.text = "X2";
        }
        else if (gameController.combos.combo3x) {
            gameController.bingos.bingoMultiplierText.text = "X3";
        }
        else if (gameController.combos.combo4x) {
            gameController.bingos.bingoMultiplierText.text = "X4";
        }
        else if (gameController.combos.combo5x) {
            gameController.bingos.bingoMultiplierText.text = "X5";
        }
        else if (gameController.combos.combo6x) {
            gameController.bingos.bingoMultiplierText.text = "X6";
        }
        else {
            gameController.bingos.bingoMultiplierText.text = "X1";
        }
    }
}
