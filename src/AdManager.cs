/*
 * Adapts the menu layout to a banner: the exact string "true" shrinks and moves several menu
 * elements and sets GeneralSettings.bannerShown, while any other value only clears that flag.
 */
using UnityEngine;

public class AdManager : MonoBehaviour {

    //Banner loaded elements
    public GameObject logo;
    public GameObject worldMenu;
    public GameObject levelMenu_1;
    public GameObject levelMenu_2;
    public RectTransform rectLevel_1;
    public RectTransform rectLevel_2;
    public RectTransform exitBtnSubMenu;
    public RectTransform exitBtnLngMenu;
    public RectTransform exitBtnSettingsMenu;
    public RectTransform crossPromo;

    private Vector3 bannerScale = new Vector3(0.8f, 0.8f, 0.8f);
    private Vector2 bannerLevelMenuPosition = new Vector2(0, -65f);

    public void BannerLoadedMessageFromAndroid(string bannerLoaded) {
        // The comparison is exact and case-sensitive, so "True" does not match, and a null
        // argument throws NullReferenceException.
        if (bannerLoaded.Equals ("true")) {
            //Set parameters for the screen with banner
            logo.transform.localScale = bannerScale;
            worldMenu.transform.localScale = bannerScale;
            levelMenu_1.transform.localScale = bannerScale;
            levelMenu_2.transform.localScale = bannerScale;
            rectLevel_1.anchoredPosition = bannerLevelMenuPosition;
            rectLevel_2.anchoredPosition = bannerLevelMenuPosition;
            // The chained assignment gives all three exit buttons the same position.
            exitBtnSubMenu.anchoredPosition = exitBtnLngMenu.anchoredPosition = exitBtnSettingsMenu.anchoredPosition = new Vector2(50f, -200f);
            crossPromo.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            crossPromo.anchoredPosition = new Vector2 (640f, -120f);
            GeneralSettings.bannerShown = true;
        }
        else {
            // Nothing is reverted here, so elements keep whatever scale and position they already
            // have.
            GeneralSettings.bannerShown = false;
        }
    }
}
