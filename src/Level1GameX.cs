/*
 * Runs the six-round progression of the first level's hidden-object game. Start puts localized
 * words on the first 40 entries of the scene's object array. After a delay, StartGame picks the
 * objects the current round asks for, using GeneralSettings lists that carry keys between rounds:
 * two found objects come back next round, and the others are held out until too few remain. Update
 * sends single-touch releases to FindHiddenObjects, which scores hits through
 * GameControllerLevel1, and polls Win, whose per-round target makes SetWinParameters advance, save
 * and show the high-score menu. Variables.startGame gates this loop: StartGame sets it and
 * SetWinParameters clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Holds only per-scene working state; everything that must survive between rounds lives in
/// GeneralSettings and PlayerPrefs.
/// </summary>
public class Level1GameX : MonoBehaviour
{
    /// <summary>
    /// Shared hub for the object array, the name-to-word dictionary, the found counter, scoring,
    /// combo and UI references that every method here reads or changes.
    /// </summary>
    public GameControllerLevel1 gameController;
    public HighScoreMenu highScoreScript;           // Reference to HighScoreMenu

    /// <summary>
    /// Working list of dictionary keys, rebuilt several times in StartGame; when that coroutine
    /// ends it holds only the keys that are not carried into the next round.
    /// </summary>
    List<string> keys;                              // Lista de chei luate din dictionar
    /// <summary>
    /// Filled for each found object in FindHiddenObjects and passed on to ChangeObjectInList.
    /// </summary>
    string key;                                     // Cheia folositoare pentru schimbarile de valoare/cheie in dictionar
    string value;
    /// <summary>
    /// Name returned by the 2D raycast for the latest touch.
    /// </summary>
    string result;
    /// <summary>
    /// Set to 10,000 in Start and added through AddScore once per found object.
    /// </summary>
    int pointsPerObject;
    Transform pivot;                                // Referinta la folosirea pozitiei pentru animatia de bingo

    /// <summary>
    /// Used as the index into GeneralSettings.gameNumberInLevel and GeneralSettings.points, so all
    /// round and score lookups here go to the first level's slot.
    /// </summary>
    Enums.WorldOneLevels levelOne;                  // Vom aplica setarile tuturor jocurilor din Level1 aici

    /// <summary>
    /// The assignments index the array directly, so it must have at least 40 entries or Start
    /// throws before the game coroutine is started. The words must be set here because StartGame
    /// copies them into the dictionary.
    /// </summary>
    private void Start()                            // De efectuat aplicarrea parametrilor functiei noastre Start
    {
        key = value = string.Empty;                 // Initializam cheia si valoarea folosite mai tarziu
        pointsPerObject = 10_000;
        levelOne = Enums.WorldOneLevels.LEVEL_1;
        
        // Se "reface" lista obiectelor doar pentru asocirea stringului la nivel de cod
        gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.Maracas;
        gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
        gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.Biscuit;
        gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.HorseShoe;
        gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.pacifier;
        gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.accordion;
        gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
        gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.ribbon;
        gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.shark;
        gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
        gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.Waves;
        gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.wateringCan;
        gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.FoldingChair;
        gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
        gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.Chameleon;
        gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.chessPiece;
        gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
        gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.lobster;
        gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.billiardBall;
        gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.milkshake;
        gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.drum;
        gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopus;
        gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
        gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.PartyTime;
        gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.lollipop;
        gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.bicycle;
        gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.umbrella;
        gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.watermelon;
        gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.roses;
        gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdHouse;
        gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperBoat;
        gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.TableTennisRackets;
        gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.ColoredPencils;
        gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
        gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.piggyBank;
        gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;
        gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
        gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.crown;
        gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.windmill;

        // Object selection waits startGameTime seconds; Update does nothing until the coroutine
        // sets Variables.startGame.
        StartCoroutine(StartGame(gameController.startGameTime));
    }

    /// <summary>
    /// Builds this round's dictionary from the whole array, then narrows it to the round's target
    /// size: 4, 6, 8, 10, 12, 12 for rounds 1 to 6. It also rewrites the carry-over lists for the
    /// next round.
    /// </summary>
    IEnumerator StartGame(float startGameTime)
    {
        yield return new WaitForSeconds(startGameTime);
        // Nothing after this line yields, so the selection below is finished before the next
        // Update reads the flag and starts calling Win.
        Variables.startGame = true;
        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);

        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
        {                                                                                                                       // Adaugam la dictionar nume(cheie)|traducere(valoarea)
            // For Thai, the word on the HiddenObject itself is overwritten with the adjusted text,
            // and the dictionary then stores that adjusted string.
            if (PlayerPrefs.GetString("choosenLanguage") == "_th")
            {
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            // Dictionary.Add throws on a repeated key, so each hiddenObjectName in the array must
            // be unique.
            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }


        // The trimming below keeps the first keys of this shuffled order, so each round gets a
        // random subset.
        gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);        // Amestecam dictionarul              

        keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

        // Keys used in earlier rounds but not chosen to repeat are held out here, so the round
        // shows objects not seen yet.
        if (GeneralSettings.keysToNotRepeatLevelOne.Count != 0)                         // Se inlatura primele 2 itemuri, daca nu s-au inlaturat pentru ca pozitiile 0-2 sunt pastrate pentru a se repeta in nivelul 2
        {
            // Round 1 starts a fresh cycle, so the exclusion list is emptied instead of applied.
            if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 1)
            {
                for (int i = GeneralSettings.keysToNotRepeatLevelOne.Count - 1; i >= 0; i--)
                    GeneralSettings.keysToNotRepeatLevelOne.RemoveAt(i);
            }
            else
            {
                // Example: 40 objects with 30 excluded leaves 10 keys, fewer than 12, so the next
                // lines bring all 40 back and clear the list.
                for (int i = 0; i < GeneralSettings.keysToNotRepeatLevelOne.Count; i++)
                {
                    keys.Remove(GeneralSettings.keysToNotRepeatLevelOne[i]);
                }
                // Rounds left unfinished fill this list too: with fewer than a full round left, every object comes back
                if (keys.Count < 12) { keys = new List<string>(gameController.hiddenObjectsDictionary.Keys); GeneralSettings.keysToNotRepeatLevelOne.Clear(); }
            }
        }

        // The two carried keys are taken out here so the trim below counts only fresh keys; they
        // are added back after it.
        if (GeneralSettings.keysToRepeatLevelOne.Count != 0)
        {
            if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 1)                   // Daca jucatorul trece la nivelul 2 se vor sterge acele taste doar daca s-a reaperat
            {                                                                           // Daca nu ne este de ajutor resetam itemuri ce pot aparea in nivelul 2(due to keysToRepeatLevelOne.Count != 0)
                for (int i = GeneralSettings.keysToRepeatLevelOne.Count - 1; i >= 0; i--)
                    GeneralSettings.keysToRepeatLevelOne.RemoveAt(i);
            }
            else
            {
                for (int i = 0; i < GeneralSettings.keysToRepeatLevelOne.Count; i++)                    // Aici se sterg primele 2 chei
                {
                    keys.Remove(GeneralSettings.keysToRepeatLevelOne[i]);
                }
            }
        }

        // Se ajunge la nivelul 1
        if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 1)
        {   // Initializam o lista cu primele 4 chei din numerele generate aleator
            // Fresh keys plus repeats match Win's target in every round. Round 1 keeps 4 with
            // nothing repeated. Rounds 2 to 4 keep 4, 6 or 8 with two repeats, or 6, 8 or 10
            // without. Rounds 5 and 6 keep 10 with two repeats or 12 without. A repeat count other
            // than 0 or 2 leaves keys untrimmed.
            for (int i = keys.Count - 1; i >= 4; i--)
                keys.RemoveAt(i);
        }
        else if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 2)
        {
            if (GeneralSettings.keysToRepeatLevelOne.Count == 2)                // Facem cate o lista aleator pana se ajunge la 6 itemuri care sunt pastrate in nivelul 2
            {
                for (int i = keys.Count - 1; i >= 4; i--)
                    keys.RemoveAt(i);
            }
            else if (GeneralSettings.keysToRepeatLevelOne.Count == 0)           // Daca jucatorul nu l-a putut termina nivelul 1, reaperam obiectele
            {
                for (int i = keys.Count - 1; i >= 6; i--)
                    keys.RemoveAt(i);
            }
        }
        else if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 3)
        {
            if (GeneralSettings.keysToRepeatLevelOne.Count == 2)
            {
                for (int i = keys.Count - 1; i >= 6; i--)
                    keys.RemoveAt(i);
            }
            else if (GeneralSettings.keysToRepeatLevelOne.Count == 0)           // Daca jucatorul nu l-a putut termina nivelul 1, reaperam obiectele
            {
                for (int i = keys.Count - 1; i >= 8; i--)
                    keys.RemoveAt(i);
            }
        }
        else if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 4)
        {
            if (GeneralSettings.keysToRepeatLevelOne.Count == 2)
            {
                for (int i = keys.Count - 1; i >= 8; i--)
                    keys.RemoveAt(i);
            }
            else if (GeneralSettings.keysToRepeatLevelOne.Count == 0)           // Daca jucatorul nu l-a putut termina nivelul 1, reaperam obiectele
            {
                for (int i = keys.Count - 1; i >= 10; i--)
                    keys.RemoveAt(i);
            }
        }
        else if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 5)
        {
            if (GeneralSettings.keysToRepeatLevelOne.Count == 2)
            {
                for (int i = keys.Count - 1; i >= 10; i--)
                    keys.RemoveAt(i);
                // Rounds 5 and 6 start a new exclusion list, so it ends up holding only the keys
                // appended at the end of this round.
                GeneralSettings.keysToNotRepeatLevelOne = new List<string>();
            }
            else if (GeneralSettings.keysToRepeatLevelOne.Count == 0)           // Daca jucatorul nu l-a putut termina nivelul 1, reaperam obiectele
            {
                for (int i = keys.Count - 1; i >= 12; i--)
                    keys.RemoveAt(i);
                GeneralSettings.keysToNotRepeatLevelOne = new List<string>();
            }
        }
        else if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 6)
        {
            if (GeneralSettings.keysToRepeatLevelOne.Count == 2)
            {
                for (int i = keys.Count - 1; i >= 10; i--)
                    keys.RemoveAt(i);
                GeneralSettings.keysToNotRepeatLevelOne = new List<string>();
            }
            else if (GeneralSettings.keysToRepeatLevelOne.Count == 0)           // Daca jucatorul nu l-a putut termina nivelul 1, reaperam obiectele
            {
                for (int i = keys.Count - 1; i >= 12; i--)
                    keys.RemoveAt(i);
                GeneralSettings.keysToNotRepeatLevelOne = new List<string>();
            }
        }

        // The carried keys rejoin the chosen fresh ones, bringing the list to the round's target
        // count.
        for (int i = 0; i < GeneralSettings.keysToRepeatLevelOne.Count; i++)
        {
            keys.Add(GeneralSettings.keysToRepeatLevelOne[i]);
        }

        // Cautam care elementele trebuie inlaturate
        List<string> keysToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();

        // Efectuam operatiunie de inlaturare
        for (int i = 0; i < keysToRemove.Count; i++)
        {
            // Dropping every unchosen entry leaves the dictionary with exactly this round's
            // objects, e.g. 6 fresh plus 2 repeats gives 8 entries in round 3.
            gameController.hiddenObjectsDictionary.Remove(keysToRemove[i]);
        }

        // Foloosim pentru a printa itemurile pentru a fi gasite
        keys = gameController.hiddenObjectsDictionary.Keys.ToList();

        // Needs at least four entries; the four labels take the first four keys in the
        // dictionary's own order, not the order of the list built above.
        gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
        gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
        gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
        gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

        // Activam collider-ele
        for (int i = 0; i < 4; i++)
        {
            // Called four times, matching the four labels just filled.
            gameController.EnableCollider();
        }
        
        // The first two keys of this round are the ones that come back next round.
        GeneralSettings.keysToRepeatLevelOne = new List<string> { keys[0], keys[1] };

        // Se sterg din lista keys, numai cheile elementelor ce ar trebui reaperate
        for (int i = 0; i < GeneralSettings.keysToRepeatLevelOne.Count; i++)
        {
            // After removing the carried pair, the remaining keys are appended to the exclusion
            // list; e.g. a round of 8 adds 6 keys.
            keys.Remove(GeneralSettings.keysToRepeatLevelOne[i]);
        }

        // Se adauga cheile elementelor ce trebuiesc adaugate in nivelul urmator
        for (int i = 0; i < keys.Count; i++)                    
        {
            GeneralSettings.keysToNotRepeatLevelOne.Add(keys[i]);
        }
    }

    /// <summary>
    /// Per-frame loop: check for a win, handle a finished tap, and advance the combo timer.
    /// </summary>
    void Update()
    {
        if (Variables.startGame == true)
        {
            // Win runs before the touch is handled, so a win counts from the frame after the last
            // find.
            Win();
            if (Input.touchCount == 1)
            {
                // Acts only when the one finger is lifted or the touch is cancelled, and only when
                // the pan and zoom flags are clear, so panning or pinching is not read as a tap.
                if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    if (Variables.isMovingZoomedImage == false && Variables.isZooming == false)
                    {
                        FindHiddenObjects();
                    }
                }
            }
            // The combo timer only advances while a combo is active.
            if (gameController.combos.isCombo == true)
            {
                gameController.ComboByTime();
            }
        }
    }

    /// <summary>
    /// Compares the found counter with the round's target by equality; the targets match the counts
    /// StartGame keeps. A round number outside 1 to 6 never reaches a win.
    /// </summary>
    void Win()
    {
        if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 1)
        {
            if (gameController.numberOfHiddenObjects == 4)
            {
                SetWinParameters();
            }
        }
        else if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 2)
        {
            if (gameController.numberOfHiddenObjects == 6)
            {
                SetWinParameters();
            }
        }
        else if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 3)
        {
            if (gameController.numberOfHiddenObjects == 8)
            {
                SetWinParameters();
            }
        }
        else if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 4)
        {
            if (gameController.numberOfHiddenObjects == 10)
            {
                SetWinParameters();
            }
        }
        else if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 5)
        {
            if (gameController.numberOfHiddenObjects == 12)
            {
                SetWinParameters();
            }
        }
        else if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 6)
        {
            if (gameController.numberOfHiddenObjects == 12)
            {
                SetWinParameters();
            }
        }
    }

    /// <summary>
    /// Closes a won round: stops play, advances and saves progress, then hands off to the
    /// high-score menu.
    /// </summary>
    void SetWinParameters()
    {
        // The found counter still equals the target, so clearing the flag first stops Update from
        // calling Win again next frame.
        Variables.startGame = false;

        // Runs while gameNumberInLevel still holds the round just won.
        gameController.ResetCombo(); // Must be before next if{}

        // Round 6 is the last; it keeps its value, so later games replay round 6's rules.
        if (GeneralSettings.gameNumberInLevel[(int)levelOne] == 6)
        {
            GeneralSettings.gameNumberInLevel[(int)levelOne] = 6;
        }
        else
        {
            GeneralSettings.gameNumberInLevel[(int)levelOne]++;
        }

        // Coins get the fixed end-of-level bonus, while this round's pointsSum is added to the
        // level's running total.
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
        GeneralSettings.points[(int)levelOne] += gameController.pointsSum;

        // The round, coins and points are written to PlayerPrefs and saved at once, so progress
        // survives a restart.
        PlayerPrefs.SetInt("levelOneGameNumber", GeneralSettings.gameNumberInLevel[(int)levelOne]);
        PlayerPrefs.SetInt("coins", GeneralSettings.coins);
        PlayerPrefs.SetInt("pointsInLevelOne", GeneralSettings.points[(int)levelOne]);
        PlayerPrefs.Save();

        StartCoroutine(CallFinishLevelHolder());
    }

    /// <summary>
    /// Shows the high-score menu after a short delay, waits for its animation to finish, then
    /// deactivates this game object.
    /// </summary>
    IEnumerator CallFinishLevelHolder()
    {
        // The 1.1 second pause comes before the menu is shown.
        yield return new WaitForSeconds(1.1f);

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        highScoreScript.FinishHolderInHighScoreMenu();

        AnimatorStateInfo stateInfo;
        // Polls layer 0 of the menu's Animator once per frame; normalizedTime reaches 1 when the
        // current state has played through once.
        do
        {
            yield return null;
            stateInfo = gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        }
        while (stateInfo.normalizedTime < 1);
        // Runs only after that animation has played through.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Sorts a tap into a miss, a UI hit or an object hit, and updates scoring and the list for an
    /// object hit.
    /// </summary>
    void FindHiddenObjects()
    {
        result = gameController.RaycastFunct2D(Input.mousePosition);

        // A tap on the background counts as a wrong answer; taps on the named buttons are ignored.
        if (result.Equals("Background"))                                                                            // Raycast-ul nu a lovit nimic
        {
            gameController.WrongAnswer();
        }
        else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonHint"))             // Raycast-ul este blocat pe buton(va fi aici)
        {
            return;
        }
        else
        {
            // Matches the raycast result with each object's GameObject name, not its
            // hiddenObjectName; a result that matches no name does nothing.
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)                                 // Raycast-ul a lovit un obiect, ii modificam valoarea
            {
                if (gameController.hiddenObjectsInThisGame[i].name.Equals(result))                                  // result = ceea ce a lovit raycast-ul
                {                                                                                                   // Verificam obiectele si activam-le parametrii indiferent de button scris in lista de itemuri
                    gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();           // Se activeaza mai intai animatia folosita in culoarea de highlight dupa
                    SetBingo(result, gameController.hiddenObjectsInThisGame[i]);                                    // Mai apoi se seteaza parametri pentru bingo!
                    // Turning off the collider keeps the raycast from returning this object again,
                    // so it cannot be counted twice.
                    gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;              // Dezactivam collider-ul
                    // This counter is what Win compares with the round's target.
                    gameController.numberOfHiddenObjects++;                                                         // Marim numarul de obiecte gasit
                    gameController.AddScore(pointsPerObject);
                    key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                    value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;
                    // Hands the found object's key and word to the controller to update the item
                    // list.
                    gameController.ChangeObjectInList(key, value);                                                    // Modificam lista
                    gameController.FillCombo();
                    gameController.ResetWrongAnswers();
                    gameController.DisableHint();
                }
            }
        }
    }

    /// <summary>
    /// Moves the bingo effect to the found object, restarts its animation and shows the combo
    /// multiplier.
    /// </summary>
    void SetBingo(string result, GameObject hiddenObject)
    {
        // Uses the object's AnimationHolder/Pivot child when it has one, else the object's own
        // position.
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");                                   // Augmentam positia obiectului pentru a seta mai apoi bingoul
        gameController.bingos.bingo.transform.position = pivot != null ? pivot.position : hiddenObject.transform.position;                                     // Cand se apasa pe un buton pozitia bingo-ului va ajunge la cea a obiectului atins
        // Normalized time 0 restarts the state from its first frame even if the previous bingo is
        // still playing.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);        // Testat "in pauza"
        // The first set flag from 2x to 6x decides the text; with none set it shows X1.
        if (gameController.combos.combo2x)                                                              // Alegem parametrii de combo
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
