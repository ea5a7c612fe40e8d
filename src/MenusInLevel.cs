using UnityEngine;
using System;

/// <summary>
/// Serializable group of a level scene's menu roots, shown through MenuManager.
/// </summary>
[Serializable]
public class MenusInLevel
{
    public GameObject gamePlayMenu;
    public GameObject pauseMenu;
    public GameObject penaltyPauseMenu;
    public GameObject videoForCoinsMenu;
    public GameObject highScoreMenu;
}
