/*
 * Runs one hidden-object round of level eight, or of its timed variant. Start gives each scene
 * object its localized word and schedules StartGame. StartGame builds a shuffled name-to-word
 * dictionary and, in the normal level, cuts it down to this round's objects using the repeat and
 * no-repeat key lists kept in GeneralSettings across rounds. Update then turns single-touch
 * releases into hits or misses through FindHiddenObjects and checks Win every frame. Win calls
 * SetWinParameters once the round's target is met. That saves points, the round number and coins,
 * then CallFinishLevelHolder shows the high-score menu and deactivates this object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;

public class Level8GameX : MonoBehaviour
{
    public GameControllerLevel8 gameController;
    public HighScoreMenu highScoreScript;
    /// <summary>
    /// Working list of dictionary keys for the current round; after the label setup its first two
    /// entries become the next round's repeat keys.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// key and value hold the name and word of the last object found and are passed on to
    /// ChangeObjectInList.
    /// </summary>
    private string key, value, result;
    /// <summary>
    /// Score handed to AddScore for every object found, set to 10000 in Start.
    /// </summary>
    private int pointsPerObject;
    private Transform pivot;
    /// <summary>
    /// Cached enum values whose int casts index the per-level arrays and are compared with
    /// GeneralSettings.world2CurrentLevel to tell the normal level from the timed one.
    /// </summary>
    private Enums.WorldTwoLevels levelEight, levelEightTA;

    void Start()
    {
        key = value = string.Empty;
        pointsPerObject = 10000;

        levelEight = Enums.WorldTwoLevels.LEVEL_8;
        levelEightTA = Enums.WorldTwoLevels.LEVEL_8_TA;

        // Words are tied to objects by array position, so the scene's hiddenObjectsInThisGame must
        // hold at least 42 entries in this exact order.
        gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.crab;
        gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.palmTree;
        gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.MessageinaBottle;

        gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.tomato;
        gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
        gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.beetle;

        gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.headphones;
        gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.star;
        gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.ColorfulFish;

        gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
        gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
        gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;

        gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.mug;
        gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.trophy;
        gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.crown;

        gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.SheepSticker;
        gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
        gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;

        gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.cabbage;
        gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
        gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;

        gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.sneakers;
        gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
        gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.billiardBall;

        gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.watermelon;
        gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.Clew;
        gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.swimfins;

        gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.TeslaBall;
        gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.chessPiece;
        gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.flowers;

        gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.piano;
        gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.swan;
        gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.BalloonDog;

        gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
        gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.cactus;
        gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.giraffe;

        gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
        gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.Dartboard;
        gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.shark;

        gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.PlushBird;
        gameController.hiddenObjectsInThisGame[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
        gameController.hiddenObjectsInThisGame[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.BicycleHelmet;

        // Starts the round only after the controller's start delay; Update does nothing until
        // StartGame sets Variables.startGame.
        StartCoroutine(StartGame(gameController.startGameTime));
    }

    /// <summary>
    /// Builds the round's object set. In the normal level the object count comes from the round
    /// number and the carried-over repeat keys, and it must match the targets that Win checks.
    /// </summary>
    private IEnumerator StartGame(float startGameTime)
    {
        yield return new WaitForSeconds(startGameTime);
        Variables.startGame = true;

        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);

        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
        {
            // Thai words are reshaped in place on the HiddenObject, so FindHiddenObjects later
            // reads the adjusted text as well.
            if (PlayerPrefs.GetString("choosenLanguage") == "_th")
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);

            // Dictionary.Add throws on a duplicate key, so every hiddenObjectName must be unique.
            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
                                           gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }

        // Shuffling here decides which objects are picked, because the trimming below keeps only
        // the front of the key list.
        gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

        keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

        // Only the normal level filters keys. In the timed level the whole dictionary stays in
        // play and only the first four labels are filled.
        if (GeneralSettings.world2CurrentLevel == (int)levelEight)
        {
            if (GeneralSettings.keysToNotRepeatLevelEight.Count != 0)
            {
                // Round one starts a fresh cycle, so the remembered no-repeat keys are thrown away
                // instead of being excluded.
                if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 1)
                {
                    for (int i = GeneralSettings.keysToNotRepeatLevelEight.Count - 1; i >= 0; i--)
                        GeneralSettings.keysToNotRepeatLevelEight.RemoveAt(i);
                }
                else
                {
                    // Takes objects shown in earlier rounds out of the pool so new ones are
                    // picked.
                    for (int i = 0; i < GeneralSettings.keysToNotRepeatLevelEight.Count; i++)
                        keys.Remove(GeneralSettings.keysToNotRepeatLevelEight[i]);
                    // Rounds left unfinished fill this list too: with fewer than a full round left, every object comes back
                    if (keys.Count < 12) { keys = new List<string>(gameController.hiddenObjectsDictionary.Keys); GeneralSettings.keysToNotRepeatLevelEight.Clear(); }
                }
            }

            if (GeneralSettings.keysToRepeatLevelEight.Count != 0)
            {
                if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 1)
                {
                    for (int i = GeneralSettings.keysToRepeatLevelEight.Count - 1; i >= 0; i--)
                        GeneralSettings.keysToRepeatLevelEight.RemoveAt(i);
                }
                else
                {
                    // Repeat keys leave the pool here because they are appended again after
                    // trimming, which keeps them from appearing twice.
                    for (int i = 0; i < GeneralSettings.keysToRepeatLevelEight.Count; i++)
                        keys.Remove(GeneralSettings.keysToRepeatLevelEight[i]);
                }
            }

            // Each branch trims the pool so that pool plus repeat keys gives the round's total.
            // Round one keeps 4. Rounds 2 to 4 keep 4, 6 or 8 with two repeat keys, or 6, 8 or 10
            // with none. Rounds 5 and 6 keep 10 with two, or 12 with none. For example, round 3
            // with two repeat keys keeps 6, adds 2 and needs 8 finds. Trimming only happens when
            // the repeat list holds 0 or 2 keys.
            if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 1)
            {
                for (int i = keys.Count - 1; i >= 4; i--)
                    keys.RemoveAt(i);
            }

            else if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 2)
            {
                if (GeneralSettings.keysToRepeatLevelEight.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 4; i--)
                        keys.RemoveAt(i);
                }
                else if (GeneralSettings.keysToRepeatLevelEight.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 6; i--)
                        keys.RemoveAt(i);
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 3)
            {
                if (GeneralSettings.keysToRepeatLevelEight.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 6; i--)
                        keys.RemoveAt(i);
                }
                else if (GeneralSettings.keysToRepeatLevelEight.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 8; i--)
                        keys.RemoveAt(i);
                }
            }

            else if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 4)
            {
                if (GeneralSettings.keysToRepeatLevelEight.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 8; i--)
                        keys.RemoveAt(i);
                }
                else if (GeneralSettings.keysToRepeatLevelEight.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                        keys.RemoveAt(i);
                }
            }

            else if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 5)
            {
                if (GeneralSettings.keysToRepeatLevelEight.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                        keys.RemoveAt(i);

                    // Rounds five and six empty the no-repeat list, so after them it holds only
                    // this round's keys, added at the end of StartGame.
                    GeneralSettings.keysToNotRepeatLevelEight = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelEight.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                        keys.RemoveAt(i);

                    GeneralSettings.keysToNotRepeatLevelEight = new List<string>();
                }
            }

            else if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 6)
            {
                if (GeneralSettings.keysToRepeatLevelEight.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                        keys.RemoveAt(i);

                    GeneralSettings.keysToNotRepeatLevelEight = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelEight.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                        keys.RemoveAt(i);

                    GeneralSettings.keysToNotRepeatLevelEight = new List<string>();
                }
            }

            // Puts last round's two carried-over objects back into this round.
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelEight.Count; i++)
                keys.Add(GeneralSettings.keysToRepeatLevelEight[i]);

            // Drops every dictionary entry outside the chosen keys, so the dictionary holds only
            // this round's objects.
            List<string> keysToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
            for (int i = 0; i < keysToRemove.Count; i++)
                gameController.hiddenObjectsDictionary.Remove(keysToRemove[i]);

            // Rebuilds keys from the dictionary, so the labels below follow the dictionary's key
            // order rather than the order in which keys were assembled.
            keys = gameController.hiddenObjectsDictionary.Keys.ToList();
        }

        // Only four objects are listed at a time, so every round needs at least four keys or this
        // indexing throws.
        gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
        gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
        gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
        gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

        // Called once for each of the four labels just filled.
        for (int i = 0; i < 4; i++)
            gameController.EnableCollider();

        if (GeneralSettings.world2CurrentLevel == (int)levelEight)
        {
            // The first two listed objects carry over into the next round; the rest are recorded
            // so later rounds avoid them.
            GeneralSettings.keysToRepeatLevelEight = new List<string> { keys[0], keys[1] };

            for (int i = 0; i < GeneralSettings.keysToRepeatLevelEight.Count; i++)
                keys.Remove(GeneralSettings.keysToRepeatLevelEight[i]);

            for (int i = 0; i < keys.Count; i++)
                GeneralSettings.keysToNotRepeatLevelEight.Add(keys[i]);
        }
    }

    /// <summary>
    /// Nothing runs before StartGame or after SetWinParameters, because both gates rely on
    /// Variables.startGame.
    /// </summary>
    void Update()
    {
        if (Variables.startGame)
        {
            Win();

            // A tap counts only when exactly one finger lifts or is cancelled, and only if the
            // view is not being panned or zoomed, so gestures are not taken as guesses.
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
                gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Polled every frame. The targets 4, 6, 8, 10, 12 and 12 equal the object counts StartGame
    /// gives rounds one to six. In the timed level the round ends when the timer reaches zero, and
    /// only while that level's round number is 1.
    /// </summary>
    private void Win()
    {
        if (GeneralSettings.world2CurrentLevel == (int)levelEight)
        {
            if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 1)
            {
                if (gameController.numberOfHiddenObjects == 4)
                    SetWinParameters();
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 2)
            {
                if (gameController.numberOfHiddenObjects == 6)
                    SetWinParameters();
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 3)
            {
                if (gameController.numberOfHiddenObjects == 8)
                    SetWinParameters();
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 4)
            {
                if (gameController.numberOfHiddenObjects == 10)
                    SetWinParameters();
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 5)
            {
                if (gameController.numberOfHiddenObjects == 12)
                    SetWinParameters();
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] == 6)
            {
                if (gameController.numberOfHiddenObjects == 12)
                    SetWinParameters();
            }
        }
        else
        {
            if (GeneralSettings.world2GameNumberInLevel[(int)levelEightTA] == 1)
            {
                if (gameController.TimeInt == 0)
                {
                    SetWinParameters();
                }
            }
        }
    }

    /// <summary>
    /// Clearing startGame first stops Update from calling Win again on later frames, which would
    /// otherwise award points and coins repeatedly while the found count stays at its target.
    /// </summary>
    private void SetWinParameters()
    {
        Variables.startGame = false;

        if (GeneralSettings.world2CurrentLevel == (int)levelEight)
        {
            // The round number stops at 6, so after the sixth round each replay is another round
            // six.
            if (GeneralSettings.world2GameNumberInLevel[(int)levelEight] < 6)
                GeneralSettings.world2GameNumberInLevel[(int)levelEight]++;

            GeneralSettings.world2Points[(int)levelEight] += gameController.pointsSum;
            // The new round number and level score are saved so the next session resumes at the
            // following round.
            PlayerPrefs.SetInt("levelEightGameNumber", GeneralSettings.world2GameNumberInLevel[(int)levelEight]);
            PlayerPrefs.SetInt("pointsInLevelEight", GeneralSettings.world2Points[(int)levelEight]);
        }
        else
        {
            GeneralSettings.world2Points[(int)levelEightTA] += gameController.pointsSum;
            GeneralSettings.world2GameNumberInLevel[(int)levelEightTA] = GeneralSettings.world2GameNumberInLevel[(int)levelEightTA];
            PlayerPrefs.SetInt("pointsInLevelEightTA", GeneralSettings.world2Points[(int)levelEightTA]);
        }

        // Every finished round pays the same fixed coin amount whatever the score.
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
        PlayerPrefs.SetInt("coins", GeneralSettings.coins);
        PlayerPrefs.Save();
        StartCoroutine(CallFinishLevelHolder());
    }

    /// <summary>
    /// Waits briefly, shows the high-score menu, then waits until its animator's first layer has
    /// played through once. Deactivating this object ends Update and any coroutines running on it.
    /// </summary>
    private IEnumerator CallFinishLevelHolder()
    {
        yield return new WaitForSeconds(1.1f);
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        highScoreScript.FinishHolderInHighScoreMenu();

        AnimatorStateInfo stateInfo;
        do
        {
            yield return null;
            stateInfo = gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        } while (stateInfo.normalizedTime < 1);

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Turns the name returned by the 2D raycast at the tap position into a miss, an ignored UI hit
    /// or a find.
    /// </summary>
    private void FindHiddenObjects()
    {
        result = gameController.RaycastFunct2D(Input.mousePosition);

        // Only a background hit counts as a wrong answer; hits on UI buttons are ignored so that
        // pressing them costs nothing.
        if (result.Equals("Background"))
        {
            gameController.WrongAnswer();
        }
        else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonHint"))
        {
            return;
        }
        else
        {
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
            {
                // Matching uses the GameObject name, while the key sent to ChangeObjectInList
                // comes from the HiddenObject component. The loop does not stop at the first
                // match, so every object with that name is counted.
                if (gameController.hiddenObjectsInThisGame[i].name.Equals(result))
                {
                    gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();
                    SetBingo(result, gameController.hiddenObjectsInThisGame[i]);

                    // Turning off the collider keeps the same object from being raycast and scored
                    // again.
                    gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;
                    // This counter is what Win compares with the round target.
                    gameController.numberOfHiddenObjects++;
                    gameController.AddScore(pointsPerObject);

                    key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                    value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;
                    gameController.ChangeObjectInList(key, value);

                    gameController.FillCombo();
                    gameController.ResetWrongAnswers();
                    gameController.DisableHint();
                }
            }
        }
    }

    /// <summary>
    /// Moves the shared bingo effect to the found object and restarts it, then labels it with the
    /// current combo multiplier.
    /// </summary>
    private void SetBingo(string result, GameObject hiddenObject)
    {
        // Prefers the AnimationHolder/Pivot child for placement and falls back to the object's own
        // position when that child is missing.
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");
        gameController.bingos.bingo.transform.position = pivot != null ? pivot.position : hiddenObject.transform.position;

        // Layer -1 with time 0 restarts the state from the beginning, even if the previous bingo
        // is still playing.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        // The first true flag in the order 2x to 6x sets the label; with no flag set it shows X1.
        if (gameController.combos.combo2x)
            gameController.bingos.bingoMultiplierText.text = "X2";

        else if (gameController.combos.combo3x)
            gameController.bingos.bingoMultiplierText.text = "X3";

        else if (gameController.combos.combo4x)
            gameController.bingos.bingoMultiplierText.text = "X4";

        else if (gameController.combos.combo5x)
            gameController.bingos.bingoMultiplierText.text = "X5";

        else if (gameController.combos.combo6x)
            gameController.bingos.bingoMultiplierText.text = "X6";

        else
            gameController.bingos.bingoMultiplierText.text = "X1";
    }
}
