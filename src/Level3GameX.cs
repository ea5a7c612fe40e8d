/*
 * Runs one round of a hidden-object game for level three and its time-attack variant. Start gives
 * the 42 hidden objects their localized words. After a delay, StartGame builds a shuffled
 * name-to-word dictionary, trims it to the round's target size using key lists that
 * GeneralSettings keeps between rounds, and shows the first four words. Each frame, Update checks
 * the win condition and passes single-finger taps to FindHiddenObjects, which scores a match
 * through the controller. Variables.startGame gates all of this: StartGame sets it, and
 * SetWinParameters clears it before saving progress and opening the high score menu.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Level3GameX : MonoBehaviour
{
    /// <summary>
    /// Shared level state: this class reads and writes the hidden objects, their dictionary, the
    /// item labels, score, combos, bingo effect and menus on this controller directly.
    /// </summary>
    public GameControllerLevel3 gameController;
    /// <summary>
    /// Told to show its finishing state once a round is won, right after the high score menu is
    /// opened.
    /// </summary>
    public HighScoreMenu highScoreScript;

    /// <summary>
    /// Working order of dictionary keys for the round. Indices 0 to 3 feed the four on-screen
    /// labels, and in level three indices 0 and 1 become the keys carried into the next round.
    /// </summary>
    List<string> keys;
    /// <summary>
    /// Name and translated word of the last object found, passed together to ChangeObjectInList.
    /// </summary>
    string key;
    string value;
    /// <summary>
    /// Name returned by the raycast for the last tap.
    /// </summary>
    string result;
    /// <summary>
    /// Base score for each found object, passed to AddScore.
    /// </summary>
    int pointsPerObject;
    /// <summary>
    /// Holds the child used to place the bingo effect; null when the object has no
    /// AnimationHolder/Pivot child.
    /// </summary>
    Transform pivot;

    /// <summary>
    /// Cast to int to index GeneralSettings.gameNumberInLevel and GeneralSettings.points.
    /// levelThree is also compared with currentLevel to tell normal play from time attack.
    /// </summary>
    Enums.WorldOneLevels levelThree;
    Enums.WorldOneLevels levelThreeTA;

    //##############################################################################################################

    void Start()
    {
        key = value = string.Empty;
        pointsPerObject = 10000;
        levelThree = Enums.WorldOneLevels.LEVEL_3;
        levelThreeTA = Enums.WorldOneLevels.LEVEL_3_TA;
        // The index-to-word pairing is fixed, so hiddenObjectsInThisGame must hold at least 42
        // entries, each with a HiddenObject component, in this order. Otherwise a label lands on
        // the wrong object or the indexing throws.
        gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.Waves;
        gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
        gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.ToyCar;
        gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.cocktail;
        gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.trophy;
        gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.airplane;
        gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.shark;
        gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.puzzle;
        gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
        gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.violin;
        gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
        gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
        gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.SandShovel;
        gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopus;
        gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
        gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.towel;
        gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
        gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.Chameleon;
        gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.coconut;
        gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.comb;
        gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.anchor;
        gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothespin;
        gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.starfish;
        gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.swimfin;
        gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.cap;
        gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.bag;
        gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballBat;
        gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.FlipFlops;
        gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.Boat;
        gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.gramophone;
        gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloons;
        gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.cactus;
        gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.Chest;
        gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.SandPail;
        gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
        gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.lipstick;
        gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
        gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;
        gameController.hiddenObjectsInThisGame[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.trafficCone;
        gameController.hiddenObjectsInThisGame[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.PointingArrow;
        // The words must be set here before StartGame runs, because it copies them into the
        // dictionary after its delay.
        StartCoroutine(StartGame(gameController.startGameTime));
    }

    IEnumerator StartGame(float startGameTime)
    {
        yield return new WaitForSeconds(startGameTime);
        // Setting the flag before the dictionary is built causes no trouble. The coroutine runs to
        // its end without yielding again, so Update never sees a half-built round.
        Variables.startGame = true;
        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);
        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
        {
            // The chosen language is read from PlayerPrefs. For Thai, each word goes through
            // ThaiFontAdjuster and is written back to the object before it is stored.
            if (PlayerPrefs.GetString("choosenLanguage") == "_th")
            {
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }
            // Dictionary.Add throws on a repeated key, so every object needs a distinct
            // hiddenObjectName.
            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }
        // Shuffling makes each round a random pick, since the trimming below keeps whatever comes
        // first in keys.
        gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
        // A separate copy of the keys: the removals below change only this list until the
        // dictionary is cut down to match it.
        keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

        // Only normal level three play trims the pool. In time attack all 42 objects stay in the
        // dictionary, and the round ends on the timer instead.
        if (GeneralSettings.currentLevel == (int)levelThree)
        {
            // Keys that appeared as new in earlier rounds are excluded so that later rounds bring
            // other objects. Round 1 empties the list instead, which starts a new cycle.
            if (GeneralSettings.keysToNotRepeatLevelThree.Count != 0)
            {
                if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 1)
                {
                    // Removing from the end keeps the lower indices valid while the list shrinks.
                    for (int i = GeneralSettings.keysToNotRepeatLevelThree.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToNotRepeatLevelThree.RemoveAt(i);
                    }
                }
                else
                {
                    for (int i = 0; i < GeneralSettings.keysToNotRepeatLevelThree.Count; i++)
                    {
                        keys.Remove(GeneralSettings.keysToNotRepeatLevelThree[i]);
                    }
                    // Rounds left unfinished fill this list too: with fewer than a full round left, every object comes back
                    if (keys.Count < 12) { keys = new List<string>(gameController.hiddenObjectsDictionary.Keys); GeneralSettings.keysToNotRepeatLevelThree.Clear(); }
                }
            }
            // The carried-over keys are taken out here so that the trimming below counts only new
            // keys. They are added back after it.
            if (GeneralSettings.keysToRepeatLevelThree.Count != 0)
            {
                if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 1)
                {
                    for (int i = GeneralSettings.keysToRepeatLevelThree.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToRepeatLevelThree.RemoveAt(i);
                    }
                }
                else
                {
                    for (int i = 0; i < GeneralSettings.keysToRepeatLevelThree.Count; i++)
                    {
                        keys.Remove(GeneralSettings.keysToRepeatLevelThree[i]);
                    }
                }
            }
            // Each round keeps enough new keys that, with the carried pair added back, the total
            // equals the count Win waits for. Round 1 keeps 4. Round 3 with two carried keys keeps
            // 6 and ends with 8. Rounds 5 and 6 both end with 12.
            if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 1)
            {
                for (int i = keys.Count - 1; i >= 4; i--)
                {
                    keys.RemoveAt(i);
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 2)
            {
                // With two carried keys, 4 new keys plus the pair make the 6 this round needs.
                // With none, all 6 come from new keys.
                if (GeneralSettings.keysToRepeatLevelThree.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 4; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelThree.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 6; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 3)
            {
                if (GeneralSettings.keysToRepeatLevelThree.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 6; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelThree.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 8; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 4)
            {
                if (GeneralSettings.keysToRepeatLevelThree.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 8; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatLevelThree.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 5)
            {
                if (GeneralSettings.keysToRepeatLevelThree.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }
                    // From round 5 on, the not-repeat list is replaced with an empty one, so the
                    // next round can draw from the whole pool again. The end of StartGame then
                    // refills it with this round's new keys.
                    GeneralSettings.keysToNotRepeatLevelThree = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelThree.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                    {
                        keys.RemoveAt(i);
                    }
                    GeneralSettings.keysToNotRepeatLevelThree = new List<string>();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 6)
            {
                if (GeneralSettings.keysToRepeatLevelThree.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                    {
                        keys.RemoveAt(i);
                    }
                    GeneralSettings.keysToNotRepeatLevelThree = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelThree.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                    {
                        keys.RemoveAt(i);
                    }
                    GeneralSettings.keysToNotRepeatLevelThree = new List<string>();
                }
            }
            // The carried-over keys rejoin the list only after trimming, so they are never cut
            // away by it.
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelThree.Count; i++)
            {
                keys.Add(GeneralSettings.keysToRepeatLevelThree[i]);
            }
            // The dictionary is cut down to the chosen keys and keys is rebuilt from it. From here
            // on, the order of keys is the dictionary's enumeration order, not the order built
            // above.
            List<string> keysToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
            for (int i = 0; i < keysToRemove.Count; i++)
            {
                gameController.hiddenObjectsDictionary.Remove(keysToRemove[i]);
            }
            keys = gameController.hiddenObjectsDictionary.Keys.ToList();
        }
        // The four labels show the first four keys, so the round needs at least four keys or the
        // indexing throws.
        gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
        gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
        gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
        gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
        // EnableCollider takes no argument and is called once for each label slot.
        for (int i = 0; i < 4; i++)
        {
            gameController.EnableCollider();
        }
        // Records state for the next round. The first two keys become the carried pair, and every
        // other key is appended to the not-repeat list. For example, a round of 6 keys carries 2
        // and appends 4.
        if (GeneralSettings.currentLevel == (int)levelThree)
        {
            GeneralSettings.keysToRepeatLevelThree = new List<string> { keys[0], keys[1] };
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelThree.Count; i++)
            {
                keys.Remove(GeneralSettings.keysToRepeatLevelThree[i]);
            }
            for (int i = 0; i < keys.Count; i++)
            {
                GeneralSettings.keysToNotRepeatLevelThree.Add(keys[i]);
            }
        }
    }

    void Update()
    {
        // Skipped until StartGame's delay ends and again once SetWinParameters clears the flag.
        if (Variables.startGame)
        {
            // Win runs every frame, so it must clear startGame when it fires, or the win would be
            // handled again on the next frame.
            Win();

            // Only a single-finger tap is handled, on its end or cancel. It is ignored while the
            // image is being moved or zoomed, so releasing a gesture does not count as a guess.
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

    //##############################################################################################################

    //LEVEL 3

    void Win()
    {
        // In level three, the target is the found count for the round: 4, 6, 8, 10, then 12 for
        // both rounds 5 and 6, matching the sizes StartGame picks. The equality test fires on the
        // frame the count reaches the target.
        if (GeneralSettings.currentLevel == (int)levelThree)
        {
            if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 1)
            {
                if (gameController.numberOfHiddenObjects == 4)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 2)
            {
                if (gameController.numberOfHiddenObjects == 6)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 3)
            {
                if (gameController.numberOfHiddenObjects == 8)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 4)
            {
                if (gameController.numberOfHiddenObjects == 10)
                {
                    SetWinParameters();

                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 5)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelThree] == 6)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    SetWinParameters();
                }
            }
        }
        else
        {
            // Time attack ends when the controller's timer reaches zero, but only while its round
            // number is 1.
            if (GeneralSettings.gameNumberInLevel[(int)levelThreeTA] == 1)
            {
                if (gameController.TimeInt == 0)
                {
                    SetWinParameters();
                }
            }
        }
    }
    void SetWinParameters()
    {
        // Clearing the flag first stops Update from calling Win again while the finish coroutine
        // waits.
        Variables.startGame = false;
        if (GeneralSettings.currentLevel == (int)levelThree)
        {
            // The round number rises to at most 6, so after round 6 the player keeps replaying
            // round 6.
            if (GeneralSettings.gameNumberInLevel[(int)levelThree] < 6)
            {
                GeneralSettings.gameNumberInLevel[(int)levelThree]++;
            }
            GeneralSettings.points[(int)levelThree] += gameController.pointsSum;
            // The round number and points are saved under their own keys. PlayerPrefs.Save below
            // writes them to disk together with the coins.
            PlayerPrefs.SetInt("levelThreeGameNumber", GeneralSettings.gameNumberInLevel[(int)levelThree]);
            PlayerPrefs.SetInt("pointsInLevelThree", GeneralSettings.points[(int)levelThree]);
        }
        else
        {
            GeneralSettings.points[(int)levelThreeTA] += gameController.pointsSum;
            GeneralSettings.gameNumberInLevel[(int)levelThreeTA] = GeneralSettings.gameNumberInLevel[(int)levelThreeTA];
            PlayerPrefs.SetInt("pointsInLevelThreeTA", GeneralSettings.points[(int)levelThreeTA]);
        }
        // Coins are added on every win, in either mode.
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
        PlayerPrefs.SetInt("coins", GeneralSettings.coins);
        PlayerPrefs.Save();
        StartCoroutine(CallFinishLevelHolder());
    }

    IEnumerator CallFinishLevelHolder()
    {
        // WaitForSeconds uses scaled time, so this delay follows Time.timeScale.
        yield return new WaitForSeconds(1.1f);
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        highScoreScript.FinishHolderInHighScoreMenu();
        AnimatorStateInfo state;
        // Polls once per frame until the current state on the menu Animator's first layer has
        // played through once (normalizedTime reaches 1). Then this object is deactivated, which
        // also stops its Update and its coroutines.
        do
        {
            yield return null;
            state = gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        }
        while (state.normalizedTime < 1.0f);
        gameObject.SetActive(false);
    }

    void FindHiddenObjects()
    {
        // RaycastFunct2D turns the screen point into a name string, which the checks below compare
        // with object and UI names.
        result = gameController.RaycastFunct2D(Input.mousePosition);
        // A tap on the background counts as a wrong answer. Taps on the three UI names below are
        // ignored, so button presses are not scored.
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
            // The match is by GameObject name, not hiddenObjectName. Every object whose name
            // equals result is handled, and a result that matches none does nothing.
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
            {
                if (gameController.hiddenObjectsInThisGame[i].name.Equals(result))
                {
                    gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();
                    SetBingo(result, gameController.hiddenObjectsInThisGame[i]);
                    // Disabling the collider stops the same object from being found and scored a
                    // second time.
                    gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;
                    // This is the counter that Win compares with the round's target.
                    gameController.numberOfHiddenObjects++;
                    gameController.AddScore(pointsPerObject);
                    // ChangeObjectInList receives the dictionary key, which need not equal the
                    // GameObject name matched above.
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

    void SetBingo(string result, GameObject hiddenObject)
    {
        // The bingo effect is placed at the child pivot when there is one, otherwise at the
        // object's own position.
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");
        gameController.bingos.bingo.transform.position = (pivot != null) ? pivot.position : hiddenObject.transform.position;
        // Playing from normalized time 0 restarts the animation even if it is still running from
        // an earlier find.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        // Only the first true flag is shown, checked from 2x upward, so if several are set the
        // lowest multiplier wins. X1 is shown when none is set.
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
}
