/*
 * Collects the Text labels of the settings, language, quit, rating, network and Facebook menus
 * into one serializable object. It only holds references and sets no text itself, so each field
 * must be assigned before use.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class MenuSettingsTexts
{
    /// <summary>
    /// There are twenty-three language-name labels, kept as separate fields rather than an array,
    /// so each is reached by name.
    /// </summary>
    public Text lngEnglish;
    public Text lngFrench;
    public Text lngGerman;
    public Text lngRussian;
    public Text lngItalian;
    public Text lngSpanish;
    public Text lngPortuguese;
    public Text lngTurkish;
    public Text lngPolish;
    public Text lngSerbian;
    public Text lngChinese;
    public Text lngDanish;
    public Text lngDutch;
    public Text lngFinnish;
    public Text lngGreek;
    public Text lngIndonesian;
    public Text lngJapanese;
    public Text lngKorean;
    public Text lngNorwegian;
    public Text lngSwedish;
    public Text lngThai;
    public Text lngVietnamese;
    public Text lngMalay;
    
    /// <summary>
    /// These are the labels of the settings menu and its quit, rate, Wi-Fi and Facebook dialogs.
    /// </summary>
    public Text selectYourLanguage;
    public Text settings;
    public Text languageBtn;
    public Text quitGame;
    public Text quitYes;
    public Text quitNo;
    public Text rateThisApp;
    public Text rateBtn;
    public Text remindLater;
    public Text thanksForRating;
    public Text settingsFacebookLogInOut;
    public Text wiFiNetworkText;
    public Text wifiNetworkBtn;
    public Text facebookShare;
    public Text facebookLike;
    public Text facebookLoggedInText;
}//MenuSettingsTexts class END
