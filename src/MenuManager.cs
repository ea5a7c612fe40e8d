using UnityEngine;

public class MenuManager : MonoBehaviour
{
    public GameObject currentMenu;                  // The menu shown when the scene opens

    /// <summary>
    /// Hides the menu shown last and shows this one.
    /// </summary>
    public void ShowMenu(GameObject menu)
    {
        if (currentMenu != null)
            currentMenu.SetActive(false);
        menu.SetActive(true);
        currentMenu = menu;
    }
}
