/*
 * Serializable set of GameObject references to the menu scene's panels, letting one inspector
 * field hold them all. It has no logic of its own to show or hide any panel.
 */
using UnityEngine;
using System;

[Serializable]
public class MenusInMenuScene
{
    public GameObject logo;
    public GameObject worldMenu;
    public GameObject settings;
    public GameObject language;
    public GameObject levelMenu_1;
    public GameObject levelMenu_2;
    public GameObject settingsSubMenu;
    public GameObject quitMenu;
    public GameObject videoForCoinsMenu;
    public GameObject rateUsMenu;
    public GameObject turnWiFiOnMenu;
    public GameObject successLogInMenu;
    public GameObject characterMenu;
    public GameObject crosPromoMenu;
}
