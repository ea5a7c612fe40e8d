using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// Star totals shown on the world cards, as N/45 and N/50.
/// </summary>
[Serializable]
public class StarsInWorlds
{
    public Text worldOneStars;
    public Text worldTwoStars;
}
