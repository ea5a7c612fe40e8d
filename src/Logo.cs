/*
 * Serializable group of the logo screen's Text labels.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class Logo
{
    public Text hiddenObjectText;
    public Text gameText;
    public Text startButton;
    public Text freeSimilarGames;
    public Text logInFacebookText;
}
