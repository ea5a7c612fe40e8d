using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class Level5GameX : MonoBehaviour
{
    //scripts
    public GameControllerLevel5 gameController;
    public HighScoreMenu highScoreScript;
    //
    List<string> keys;
    private string key;
    private string value;
    private string result;
    private int pointsPerObject;
    Transform pivot;
    //variables used to check in which level we are and what level is currently played in this game
    Enums.WorldOneLevels levelFive;
    Enums.WorldOneLevels levelFiveTA;

    void Start()
    {
        //set all variables to avoid warnings
        key = value = string.Empty;
        // Base score for each found object, before any combo handling inside AddScore.
        pointsPerObject = 10000;
        //set currentLevel to the current level used in this game
        levelFive =  Enums.WorldOneLevels.LEVEL_5;
        levelFiveTA = Enums.WorldOneLevels.LEVEL_5_TA;
        //set translates words
        gameController.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.bananas;
        gameController.hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.billiardBall;
        gameController.hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
        gameController.hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;
        gameController.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.typewritter;
        gameController.hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
        gameController.hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.headphones;
        gameController.hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.hotAirBalloon;
        gameController.hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        gameController.hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.ribbon;
        gameController.hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdHouse;
        gameController.hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.suitcase;
        gameController.hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.dreamcatcher;
        gameController.hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.DivingMask;
        gameController.hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.bicycle;
        gameController.hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunflower;
        gameController.hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.lollipop;
        gameController.hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.hat;
        gameController.hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.tricycle;
        gameController.hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
        gameController.hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
        gameController.hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.Clew;
        gameController.hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
        gameController.hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.djembe;
        gameController.hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
        gameController.hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        gameController.hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.HorseShoe;
        gameController.hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
        gameController.hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.Soda;
        gameController.hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        gameController.hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.fishingRod;
        gameController.hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.sailingShip;
        gameController.hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.LittleTree;
        gameController.hiddenObjectsInThisGame[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.SheriffBadge;
        gameController.hiddenObjectsInThisGame[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.boots;
        gameController.hiddenObjectsInThisGame[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.ToyTrain;
        gameController.hiddenObjectsInThisGame[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
        gameController.hiddenObjectsInThisGame[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
        gameController.hiddenObjectsInThisGame[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballGlove;
        gameController.hiddenObjectsInThisGame[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;

        //start game after the start delay, showing the hidden objects
        StartCoroutine(StartGame(gameController.startGameTime));
    }
    IEnumerator StartGame(float startGameTime)
    {
        yield return new WaitForSeconds(startGameTime);
        Variables.startGame = true;
        // The capacity is only a size hint. Entries are added below.
        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);

        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
        {
            // The Thai text is adjusted before it goes into the dictionary, so the labels show the
            // adjusted form. This runs again on each Start, on the word that Start has just reset.
            if (PlayerPrefs.GetString("choosenLanguage") == "_th")
            {
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }
            // Dictionary.Add throws on a duplicate key, so every hiddenObjectName in
            // hiddenObjectsInThisGame must be unique.
            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }
        //shuffle the dictionary to get random objects.
        gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
        //create a list out of the dictionary keys
        keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

        //level TA is always the same x numbers of objects , so only need to do stuff for the normal level
        if (GeneralSettings.currentLevel == (int)levelFive)
        {

            //remove old objects from previous game. (remove old keys from dictionary)
            if (GeneralSettings.keysToNotRepeatLevelFive.Count != 0)
            {
                //this is for first game only. clear the keys list
                if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 1)
                {
                    // In the first game of the level, the stored not-repeat keys are emptied, so
                    // nothing from an earlier run of the level is excluded.
                    for (int i = GeneralSettings.keysToNotRepeatLevelFive.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToNotRepeatLevelFive.RemoveAt(i);
                    }
                }
                //all others games
                else
                {
                    // In later games, every key used before in this cycle is removed from the
                    // candidates, so those objects are not offered again.
                    for (int i = 0; i < GeneralSettings.keysToNotRepeatLevelFive.Count; i++)
                    {
                        //remove all objects
                        keys.Remove(GeneralSettings.keysToNotRepeatLevelFive[i]);
                    }
                    // Rounds left unfinished fill this list too: with fewer than a full round left, every object comes back
                    if (keys.Count < 12) { keys = new List<string>(gameController.hiddenObjectsDictionary.Keys); GeneralSettings.keysToNotRepeatLevelFive.Clear(); }
                }

            }
            #region remove previous repeatable objects
            //remove old repeated from previous game
            if (GeneralSettings.keysToRepeatLevelFive.Count != 0)
            {
                //this is for first game only. clear the keys list
                if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 1)
                {
                    for (int i = GeneralSettings.keysToRepeatLevelFive.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToRepeatLevelFive.RemoveAt(i);
                    }
                }
                //all others games
                else
                {
                    // Keys carried over from the last round are taken out here and appended again
                    // after trimming. This keeps them from being cut by the trim and from counting
                    // twice.
                    for (int i = 0; i < GeneralSettings.keysToRepeatLevelFive.Count; i++)
                    {
                        //remove all objects
                        keys.Remove(GeneralSettings.keysToRepeatLevelFive[i]);
                    }
                }
            }
            #endregion


            #region Remove A number % of random objects from hiddenObjects. so we end up with the number of objects of this game
            //game number = x , remove y objects from the keys. the x -> y depends in the hidden object you need.
            //always doing for loop from keys.Count - 1 to y;
            if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 1)
            {
                // Keys are already shuffled, so keeping indices 0 to 3 keeps 4 random objects.
                // Game 1 never has carried keys because both lists are emptied above, so 4 is the
                // whole target.
                for (int i = keys.Count - 1; i >= 4; i--)
                {
                    keys.RemoveAt(i);
                }
                //NAS NUMEROS ABAIXO, de keys.Count, o primeiro é o minimo de objetos escondidos acha, os outros é o máx , depende se tem objetos repetidos, ai pode aumentar o minimo
                //level1 4-4 up to 10-12
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 2)
            {
                // Only a carried-key count of exactly 2 or 0 is handled. With 2 carried keys, 2
                // fewer fresh keys are kept, so the total still reaches the round's win count: 4 +
                // 2 = 6 in game 2.
                if (GeneralSettings.keysToRepeatLevelFive.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 4; i--)
                        keys.RemoveAt(i);
                }
                else if (GeneralSettings.keysToRepeatLevelFive.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 6; i--)
                        keys.RemoveAt(i);
                }

            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 3)
            {
                if (GeneralSettings.keysToRepeatLevelFive.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 6; i--)
                        keys.RemoveAt(i);
                }

                else if (GeneralSettings.keysToRepeatLevelFive.Count == 0)
                {
                    //numbers left: 8-14
                    for (int i = keys.Count - 1; i >= 8; i--)
                        keys.RemoveAt(i);
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 4)
            {
                if (GeneralSettings.keysToRepeatLevelFive.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 8; i--)
                        keys.RemoveAt(i);
                }
                else if (GeneralSettings.keysToRepeatLevelFive.Count == 0)
                {
                    //numbers left: 10-16
                    for (int i = keys.Count - 1; i >= 10; i--)
                        keys.RemoveAt(i);
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 5)
            {
                if (GeneralSettings.keysToRepeatLevelFive.Count == 2)
                {
                    //need this to not repeat again 
                    for (int i = keys.Count - 1; i >= 10; i--)
                        keys.RemoveAt(i);
                    // From game 5 on, the not-repeat list is replaced with a new empty one after
                    // trimming. The fresh list is then refilled with only this round's keys at the
                    // end of StartGame, so it does not keep growing.
                    GeneralSettings.keysToNotRepeatLevelFive = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelFive.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                        keys.RemoveAt(i);
                    GeneralSettings.keysToNotRepeatLevelFive = new List<string>();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 6)
            {
                if (GeneralSettings.keysToRepeatLevelFive.Count == 2)
                {
                    for (int i = keys.Count - 1; i >= 10; i--)
                        keys.RemoveAt(i);
                    GeneralSettings.keysToNotRepeatLevelFive = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatLevelFive.Count == 0)
                {
                    for (int i = keys.Count - 1; i >= 12; i--)
                        keys.RemoveAt(i);
                    GeneralSettings.keysToNotRepeatLevelFive = new List<string>();
                }
            }
            #endregion
            //adicionar os objetos repetidos nessa partida para a lista de objetos escondidos deste nivel
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelFive.Count; i++)
            {
                // Carried-over keys are appended after trimming, so they add to the count. For
                // example, in game 3 with 2 carried keys, 6 fresh keys plus 2 carried give 8
                // targets, which matches the win count of 8 for game 3.
                keys.Add(GeneralSettings.keysToRepeatLevelFive[i]);
            }

            //remove todos os elementos da lista gameController.hiddenObjectsDictionary que nao estao na lista keys.
            //isso é necessario pois as teclas repetidas podem estar repetidas na lista keys, e isso causa o bug de deletar e ja dar win no jogo
            List<string> keysToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList<string>();

            for (int i = 0; i < keysToRemove.Count; i++)
            {
                gameController.hiddenObjectsDictionary.Remove(keysToRemove[i]);
            }
            //então atribui os labels.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
        }

        //set labels
        gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
        // Only four labels exist, so keys must hold at least four entries by this point. Every
        // trim above keeps at least four.
        gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
        gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
        gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
        //enable colliders from hidden objects
        for (int i = 0; i < 4; i++)
        {
            // Called once for each of the four visible labels.
            gameController.EnableCollider();
        }
        //if its level Five
        #region Level5 get list of strings that will be repeated in next game (hidden objects that was not found)
        if (GeneralSettings.currentLevel == (int)levelFive)
        {
            //In level five 2 objects repeat in the next game
            // The first two shuffled keys of this round are stored as the objects to carry into
            // the next round. Since the labels show keys[0] to keys[3], the carried objects are
            // two of the four visible ones.
            GeneralSettings.keysToRepeatLevelFive = new List<string> { keys[0], keys[1] };

            //remove repeated objects from keys
            for (int i = 0; i < GeneralSettings.keysToRepeatLevelFive.Count; i++)
            {
                keys.Remove(GeneralSettings.keysToRepeatLevelFive[i]);
            }
            //keys = lista de keys from hidden objects sem os objectos previamente repetidosSequenciados
            //add keys to list to not repeat cause these objects are repeat in this game but are not repeat in the next.
            for (int i = 0; i < keys.Count; i++)
            {
                // Every other key of this round is appended to the not-repeat list. The next round
                // strips them from its candidate keys, so an object only comes back if it was one
                // of the two carried over.
                GeneralSettings.keysToNotRepeatLevelFive.Add(keys[i]);
            }
        }
        #endregion
    }
    void Update()
    {
        //if the game time started
        if (Variables.startGame)
        {
            // Win is checked every frame before taps are handled. SetWinParameters clears
            // startGame, so a win is applied only once.
            Win();

            #region click to find hidden objects
            // Only a single touch that ends or is cancelled counts as a tap. Multi-touch and taps
            // made while panning or zooming the image are ignored.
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
            #endregion

            //combo functions
            if (gameController.combos.isCombo)
            {
                gameController.ComboByTime();
            }
        }
    }
    void Win()
    {
        if (GeneralSettings.currentLevel == (int)levelFive)
        {
            if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 1)
            {
                // The win counts match the trimmed totals: 4, 6, 8, 10, 12, 12 for games 1 to 6.
                // If a trim keeps a different number, it and this count must be changed together.
                if (gameController.numberOfHiddenObjects == 4)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 2)
            {
                if (gameController.numberOfHiddenObjects == 6)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 3)
            {
                if (gameController.numberOfHiddenObjects == 8)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 4)
            {
                if (gameController.numberOfHiddenObjects == 10)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 5)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    SetWinParameters();
                }
            }
            else if (GeneralSettings.gameNumberInLevel[(int)levelFive] == 6)
            {
                if (gameController.numberOfHiddenObjects == 12)
                {
                    SetWinParameters();
                }
            }
        }
        //level TA
        else
        {
            if (GeneralSettings.gameNumberInLevel[(int)levelFiveTA] == 1)
            {
                // The time-attack level ends when the timer reaches 0, not on a count of found
                // objects.
                if (gameController.TimeInt == 0)
                {
                    SetWinParameters();
                }

            }
        }
    }
    void SetWinParameters()
    {
        Variables.startGame = false;
        //Calculate and set points
        if (GeneralSettings.currentLevel == (int)levelFive)
        {
            // The game number stops at 6, so after that every round replays the game-6 setup.
            if (GeneralSettings.gameNumberInLevel[(int)levelFive] < 6)
            {
                GeneralSettings.gameNumberInLevel[(int)levelFive]++;
            }

            GeneralSettings.points[(int)levelFive] += gameController.pointsSum;
            // The game number and points are written to PlayerPrefs, and Save below flushes them
            // to disk, so progress survives a restart.
            PlayerPrefs.SetInt("levelFiveGameNumber", GeneralSettings.gameNumberInLevel[(int)levelFive]);
            PlayerPrefs.SetInt("pointsInLevelFive", GeneralSettings.points[(int)levelFive]);
        }
        else
        {
            GeneralSettings.points[(int)levelFiveTA] += gameController.pointsSum;
            GeneralSettings.gameNumberInLevel[(int)levelFiveTA] = GeneralSettings.gameNumberInLevel[(int)levelFiveTA];
            PlayerPrefs.SetInt("pointsInLevelFiveTA", GeneralSettings.points[(int)levelFiveTA]);
        }
        //set coins
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
        PlayerPrefs.SetInt("coins", GeneralSettings.coins);

        //Save all variables
        PlayerPrefs.Save();
        //call highscore finish here and finishing holder

        StartCoroutine(CallFinishLevelHolder());

    }
    IEnumerator CallFinishLevelHolder()
    {
        // This delay lets the last find and bingo animations play before the menu opens.
        yield return new WaitForSeconds(1.1f);
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        highScoreScript.FinishHolderInHighScoreMenu();
        AnimatorStateInfo animationState;
        do
        {
            yield return null;
            animationState = gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        } while (animationState.normalizedTime < 1.0f);
        this.gameObject.SetActive(false);
    }
    void FindHiddenObjects()
    {
        //make raycast
        result = gameController.RaycastFunct2D(Input.mousePosition);

        //check raycast results
        if (result.Equals("Background"))
        {
            gameController.WrongAnswer();
        }
        //ignore taps on the buttons
        else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonHint"))
        {
            // Taps on UI buttons neither score nor count as wrong answers.
            return;
        }
        //raycast result was none or a hidden object.
        else
        {
            // The raycast result is compared with the GameObject name, not with hiddenObjectName.
            // The loop keeps going after a match, so two objects with the same name would both
            // score.
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
            {
                //comparing raycast result by item array
                if (gameController.hiddenObjectsInThisGame[i].name.Equals(result))
                {
                    //play animation 
                    gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();
                    //show bingo
                    SetBingo(result, gameController.hiddenObjectsInThisGame[i]);

                    //disable item collider
                    gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;
                    //increase num of hidden object
                    gameController.numberOfHiddenObjects++;

                    //add score.
                    gameController.AddScore(pointsPerObject);

                    //change item sentence to check
                    key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                    value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;

                    // The dictionary key and the translated word are passed so the matching label
                    // can be marked as found.
                    gameController.ChangeObjectInList(key, value);
                    gameController.FillCombo();
                    //hiddenObject correct, so reset counter to take wrongAnswers;
                    gameController.ResetWrongAnswers();
                    gameController.DisableHint();
                }
            }
        }
    }
    void SetBingo(string result, GameObject hiddenObject)
    {
        //set bingo, check for pivot first
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");
        // The bingo appears at the child "AnimationHolder/Pivot" when the object has one, and
        // otherwise at the object's own position.
        gameController.bingos.bingo.transform.position = pivot != null ? pivot.position : hiddenObject.transform.position;

        // Playing from normalized time 0 restarts the bingo even if it is still running from the
        // previous find.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        //set text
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
