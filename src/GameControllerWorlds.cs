/*
 * Drives the world-selection screen. Once the world menu becomes active, it recomputes and saves
 * the current world's star total and shows both worlds' totals. It then decides, for each world
 * after the first, whether that world stays locked, unlocks now with an animation, or is shown as
 * already open. A world at index i is gated by the stars of world i-1, while the lock panel, star
 * card, play button and animators for world i sit at index i-1 of their arrays. Awake must run
 * first, because the spacing it measures and the scroll X captured later are both used to slide
 * the strip to a world.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GameControllerWorlds : MonoBehaviour
{
    
    [SerializeField] public MenusInWorlds menus;
    [SerializeField] public StarsInWorlds starsInWorlds;
    public MenuManager menuManagerScript;
    [SerializeField] public RectTransform scrollTransform;
    [SerializeField] public GameObject[] worlds;
    [SerializeField] public GameObject[] starsCard;
    [SerializeField] public GameObject[] playButtons;
    [SerializeField] public GameObject[] lockInfo;
    

    [SerializeField] public Animator[] imageAnimator;
    /// <summary>
    /// Hashes of full animator state paths, computed once in Awake so Play can be called with ints
    /// instead of strings.
    /// </summary>
    private int unlockLevelsStateHash;
    private int unlockedLevelStateHash;
    

    [SerializeField] public Animation[] lockAnimation;


    /// <summary>
    /// Horizontal spacing between world cards, measured from the first two cards, so worlds needs
    /// at least two entries. Example: cards at x 0 and 1200 give 1200.
    /// </summary>
    private int distanceBetweenElements;
    /// <summary>
    /// Scroll strip X as it was when the menu opened; every slide is an offset from this value, not
    /// from the strip's current position.
    /// </summary>
    private float scrollTransformAnchoredPositionX;


    private void Awake()
    {
        unlockLevelsStateHash = Animator.StringToHash("Base Layer.UnlockLevels");
        unlockedLevelStateHash = Animator.StringToHash("Base Layer.UnlockedLevelAnimation");
        
        distanceBetweenElements = (int)Mathf.Abs(worlds[1].GetComponent<RectTransform>().anchoredPosition.x - 
                                                 worlds[0].GetComponent<RectTransform>().anchoredPosition.x);
    }

    void Start()
    {
        StartCoroutine(StartGameControllerWorlds(menus.worldMenu));
    }

    IEnumerator StartGameControllerWorlds(GameObject worldMenu)
    {
        // Polls once per frame so that nothing below runs while the menu is hidden.
        while (worldMenu.activeSelf == false)
        {
            yield return null;
        }
        Variables.worldsOn = true;

        // Only the current world is recomputed here; the other world's count shown below is
        // whatever starsInWorld already holds.
        SumStarsInWorld();
        starsInWorlds.worldOneStars.text = GeneralSettings.starsInWorld[0] + "/45";
        starsInWorlds.worldTwoStars.text = GeneralSettings.starsInWorld[1] + "/50";
        
        scrollTransformAnchoredPositionX = scrollTransform.anchoredPosition.x;
       
        UnlockNextWorld();
    }

    public void TurnOnWorlds()
    {
        Variables.worldsOn = true;
    }

    void SumStarsInWorld()
    {
        switch (GeneralSettings.currentWorld)
        { 
            case (int) Enums.Worlds.WORLD_ONE:
                GeneralSettings.starsInWorld[GeneralSettings.currentWorld] = 0;
                // Adds the stars of the first numberOfUnlockedLevel levels only. Example: three
                // unlocked levels with 3, 2 and 1 stars give 6.
                for (int i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldOne; i++)
                {
                    GeneralSettings.starsInWorld[0] += GeneralSettings.starsWonInLevel[i];
                }        
                PlayerPrefs.SetInt("starsInWorldOne", GeneralSettings.starsInWorld[GeneralSettings.currentWorld]);
            break;
            
            case (int) Enums.Worlds.WORLD_TWO:
                GeneralSettings.starsInWorld[GeneralSettings.currentWorld] = 0;
                for (int i =  0; i < GeneralSettings.numberOfUnlockedLevelInWorldTwo; i++)
                {
                    GeneralSettings.starsInWorld[1] += GeneralSettings.world2StarsWonInLevel[i];
                }        
                PlayerPrefs.SetInt("starsInWorldTwo", GeneralSettings.starsInWorld[GeneralSettings.currentWorld]);
                break;
        }
        
        PlayerPrefs.Save();
    }

    public void UnlockNextWorld()
    {
        // Starts at 1 because world 0 has no predecessor to gate it.
        for (int i = 1; i < worlds.Length; i++)
        {
            // A world stays locked while the previous world has fewer than 35 stars and no unlock
            // has been stored.
            if (GeneralSettings.starsInWorld[i - 1] < 35 && Variables.isWorldUnlocked[i] == 0)
            {
                lockInfo[i - 1].SetActive(true);
                starsCard[i - 1].SetActive(false);
                playButtons[i - 1].SetActive(false);
                    
            }
            else if (GeneralSettings.starsInWorld[i - 1] >= 35 && Variables.isWorldUnlocked[i] == 0)
            {
                // The flag is set and saved before the animation starts, so a later pass takes the
                // already-unlocked branches instead of replaying the unlock.
                Variables.isWorldUnlocked[i] = 1;
                SetPlayerPrefs(i);
                
                // Slides the strip so world i is in view. Example: base X 0, spacing 1200 and i =
                // 1 give X -1200.
                scrollTransform.anchoredPosition =
                    new Vector2(scrollTransformAnchoredPositionX - (i * distanceBetweenElements), scrollTransform.anchoredPosition.y);
                // The lock panel, star card and play button are left as they are until UnlockAnim
                // swaps them after its delays.
                StartCoroutine(UnlockAnim(i, menus.worldMenu, 1f));
            }
                
            else if (Variables.isWorldUnlocked[i] == 1 && GeneralSettings.currentWorld == i)
            {
                lockInfo[i - 1].SetActive(false);
                starsCard[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);

                scrollTransform.anchoredPosition =
                    new Vector2(scrollTransformAnchoredPositionX - (i * distanceBetweenElements), scrollTransform.anchoredPosition.y);
               
                imageAnimator[i - 1].Play(unlockedLevelStateHash, -1, 0f);
            
            }
            else if (Variables.isWorldUnlocked[i] == 1 && GeneralSettings.currentWorld != i)
            {
                starsCard[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);
                    
                lockInfo[i - 1].SetActive(false);
            
                // Here the strip is placed on the current world rather than on world i.
                scrollTransform.anchoredPosition =
                    new Vector2(scrollTransformAnchoredPositionX - (GeneralSettings.currentWorld * distanceBetweenElements), scrollTransform.anchoredPosition.y);
               
                imageAnimator[i - 1].Play(unlockedLevelStateHash, -1, 0f);
            }
        }
    }

    IEnumerator UnlockAnim(int i, GameObject worldMenu, float delay)
    {
        // The card becomes playable after delay plus 1.3 seconds in total.
        yield return new WaitForSeconds(delay);
        
        SoundManager.Instance.SoundLevelUnlock();
        
        lockAnimation[i-1].Play();
        imageAnimator[i - 1].Play(unlockLevelsStateHash, -1, 0f);
        yield return new WaitForSeconds(1.3f);
       
        lockInfo[i - 1].SetActive(false);
        starsCard[i - 1].SetActive(true);
        playButtons[i - 1].SetActive(true);
    }

    private void SetPlayerPrefs(int world)
    {
        // Only world two's flag is written; any other index saves nothing.
        switch (world)
        {
            case (int) Enums.Worlds.WORLD_TWO:
                PlayerPrefs.SetInt("worldTwoUnlocked", Variables.isWorldUnlocked[world]);
                break;
        }
    }

    public void ClickSoundPlay()
    {
        SoundManager.Instance.SoundClickPlay();
    }

}
