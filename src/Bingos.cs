using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// The bingo effect played on a found object, with its multiplier label.
/// </summary>
[Serializable]
public class Bingos
{
    public GameObject bingo;
    public Animator bingoAnimator;
    public int bingoStateHash;
    public Text bingoMultiplierText;
}
