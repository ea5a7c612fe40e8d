using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What every level controller shares: the timers, the score and combos, the list of words, wrong
/// taps and the buttons of the level menus. Each level's controller says which timer its stage
/// runs and which scene object answers each word.
/// </summary>
public abstract class GameControllerBaseClass : MonoBehaviour
{
    public GameObject[] hiddenObjectsInThisGame;
    public Dictionary<string, string> hiddenObjectsDictionary;     // Words still to be listed, name|word
    public float startGameTime = 1f;                               // Delay before the round starts

    [SerializeField] public ItemsTexts items;
    [SerializeField] public MenusInLevel menus;
    public MenuManager menuManager;
    [SerializeField] public Combos combos;
    [SerializeField] public Bingos bingos;
    public GameObject hint;                                        // Mark shown on an object by the hint button

    [Space]
    public Text timeText;
    public int minutes = 1;                                        // Countdown start, with seconds
    public int seconds = 30;
    public int TimeInt;                                            // Seconds left in the countdown
    public int numberOfHiddenObjects;                              // Objects found in this round
    public int pointsSum;

    public float comboTime = 3f;
    public int wrongAnswersForPenalty = 3;
    public float penaltyTime = 3f;
    public int hintPrice = 60;

    int playTime;                                                  // Seconds played, for Playtimer
    int timerRun;                                                  // Only the latest started timer counts
    float comboTimeLeft;
    int wrongAnswers;

    protected abstract void StartGame();
    protected abstract IEnumerator WaitForPauseMenuToClose();
    public abstract void EnableCollider();
    protected abstract void VideoForCoinsNo();

    void Start()
    {
        TimeInt = minutes * 60 + seconds;
        bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo");
        StartCoroutine(StartRound());
    }

    // The level script sets Variables.startGame once startGameTime has passed
    IEnumerator StartRound()
    {
        yield return new WaitForSeconds(startGameTime);
        while (!Variables.startGame)
            yield return null;
        StartGame();
    }

    /// <summary>
    /// Counts the seconds played while the game runs; a restart goes on from the time reached.
    /// </summary>
    protected IEnumerator Playtimer()
    {
        int run = ++timerRun;
        while (Variables.startGame && run == timerRun)
        {
            timeText.text = string.Format("{0:00}:{1:00}", playTime / 60, playTime % 60);
            yield return new WaitForSeconds(1f);
            if (Variables.startGame && run == timerRun)
                playTime++;
        }
    }

    /// <summary>
    /// Counts TimeInt down to 0 while the game runs; a restart goes on from what is left.
    /// </summary>
    protected IEnumerator CountdownTimer()
    {
        int run = ++timerRun;
        while (TimeInt > 0)
        {
            yield return new WaitForSeconds(1f);
            if (!Variables.startGame || run != timerRun)
                yield break;
            TimeInt--;
            timeText.text = string.Format("{0:00}:{1:00}", TimeInt / 60, TimeInt % 60);
        }
    }

    /// <summary>
    /// Name of the object whose enabled collider lies under the screen point, else "Background".
    /// </summary>
    public string RaycastFunct2D(Vector3 screenPoint)
    {
        Collider2D hit = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(screenPoint));
        return hit != null ? hit.gameObject.name : "Background";
    }

    public void AddScore(int points)
    {
        int multiplier = 1;
        if (combos.combo2x) multiplier = 2;
        else if (combos.combo3x) multiplier = 3;
        else if (combos.combo4x) multiplier = 4;
        else if (combos.combo5x) multiplier = 5;
        else if (combos.combo6x) multiplier = 6;
        pointsSum += points * multiplier;
    }

    /// <summary>
    /// A find within the combo time of the one before scores one step more, up to X6.
    /// </summary>
    public void FillCombo()
    {
        if (combos.combo6x || combos.combo5x)
        {
            combos.combo5x = false;
            combos.combo6x = true;
        }
        else if (combos.combo4x) { combos.combo4x = false; combos.combo5x = true; }
        else if (combos.combo3x) { combos.combo3x = false; combos.combo4x = true; }
        else if (combos.combo2x) { combos.combo2x = false; combos.combo3x = true; }
        else combos.combo2x = true;

        combos.isCombo = true;
        comboTimeLeft = comboTime;
    }

    public void ComboByTime()
    {
        comboTimeLeft -= Time.deltaTime;
        if (comboTimeLeft <= 0)
            ResetCombo();
    }

    public void ResetCombo()
    {
        combos.isCombo = combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
    }

    /// <summary>
    /// The label that showed the found word takes the next word left, and its object is enabled.
    /// </summary>
    public void ChangeObjectInList(string key, string value)
    {
        Text[] labels = { items.item1text, items.item2text, items.item3text, items.item4text };
        Text label = labels.FirstOrDefault(text => text.text == value);
        if (label == null)
            return;
        label.text = hiddenObjectsDictionary.Count > 0 ? hiddenObjectsDictionary.First().Value : string.Empty;
        EnableCollider();
    }

    public void WrongAnswer()
    {
        wrongAnswers++;
        if (wrongAnswers >= wrongAnswersForPenalty)
        {
            wrongAnswers = 0;
            StartCoroutine(PenaltyPause());
        }
    }

    public void ResetWrongAnswers()
    {
        wrongAnswers = 0;
    }

    IEnumerator PenaltyPause()
    {
        Variables.startGame = false;
        Variables.pauseOn = true;
        menuManager.ShowMenu(menus.penaltyPauseMenu);
        StartCoroutine(WaitForPauseMenuToClose());
        yield return new WaitForSeconds(penaltyTime);
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

    public void PauseButton()
    {
        if (!Variables.startGame)                                  // Not started, already paused or won
            return;
        Variables.startGame = false;
        Variables.pauseOn = true;
        menuManager.ShowMenu(menus.pauseMenu);
        StartCoroutine(WaitForPauseMenuToClose());
    }

    public void ResumeButton()
    {
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

    /// <summary>
    /// Marks one of the listed objects for the hint price, or offers coins for a video. Coins are
    /// only taken for a new mark.
    /// </summary>
    public void HintButton()
    {
        if (!Variables.startGame)
            return;
        if (GeneralSettings.coins >= hintPrice)
        {
            // Only the listed objects that are not found yet have their collider enabled
            GameObject listed = hiddenObjectsInThisGame.FirstOrDefault(o => o.GetComponent<Collider2D>().enabled);
            if (listed != null && !hint.activeSelf)
            {
                GeneralSettings.coins -= hintPrice;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.Save();
                hint.transform.position = listed.transform.position;
                hint.SetActive(true);
            }
        }
        else
        {
            Variables.startGame = false;
            Variables.pauseOn = true;
            menuManager.ShowMenu(menus.videoForCoinsMenu);
        }
    }

    public void DisableHint()
    {
        hint.SetActive(false);
    }

    public void VideoForCoinsNoButton()
    {
        Variables.startGame = true;
        Variables.pauseOn = false;
        VideoForCoinsNo();
    }
}
