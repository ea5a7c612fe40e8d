using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu shown when a round is won: this game's points and its stars. The stage keeps its best
/// stars, which the world menu sums.
/// </summary>
public class HighScoreMenu : MonoBehaviour
{
    public GameControllerBaseClass gameController;
    public Text pointsText;
    public GameObject[] stars;                      // Five star images, shown from the first

    public int pointsPerStar = 25000;

    /// <summary>
    /// Star holder: shows the points and stars of this game and keeps the stage's best.
    /// </summary>
    public void FinishHolderInHighScoreMenu()
    {
        int starsWon = Mathf.Min(gameController.pointsSum / pointsPerStar, stars.Length);

        pointsText.text = gameController.pointsSum.ToString();
        for (int i = 0; i < stars.Length; i++)
            stars[i].SetActive(i < starsWon);

        if (GeneralSettings.currentWorld == (int)Enums.Worlds.WORLD_ONE)
        {
            if (starsWon > GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel])
            {
                GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] = starsWon;
                PlayerPrefs.SetInt("starsWonInLevel" + GeneralSettings.currentLevel, starsWon);
            }
        }
        else if (starsWon > GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel])
        {
            GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] = starsWon;
            PlayerPrefs.SetInt("world2StarsWonInLevel" + GeneralSettings.world2CurrentLevel, starsWon);
        }
        PlayerPrefs.Save();
    }
}
