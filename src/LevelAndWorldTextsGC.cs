/*
 * Serializable holders of Text references for world menus and level menus, assigned in the Unity
 * inspector.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class WorldsTexts
{
    public Text[] lockTexts;
    public Text[] playButtons;
}//WorldsTexts class END

[Serializable]
public class LevelsTexts
{
    public Text[] lockTexts;
    public Text[] pointsToNextStars;
		public Text[] playButtons;
}//LevelsTexts class END
