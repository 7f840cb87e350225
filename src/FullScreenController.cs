/*
 * Shows at most one full-screen panel at a time from the fullScreen array, with
 * ConstSet.fullScreenActive recording whether one is open. Unlike dialogs, all sounds are stopped
 * at once with no delay and no exception. FullScreenOff hides every panel and sets Time.timeScale
 * back to 1.
 */
using UnityEngine;

public class FullScreenController : MonoBehaviour
{
    /// <summary>
    /// Each case uses its own ordinal as the array slot (Settings 0 … SpecialOffer 18), so a new
    /// value needs a panel added at the same index.
    /// </summary>
    public enum type
    {
        Settings,
        HowToPlay,
        LevelUp,
        LevelInfo,
        MiniGames,
        LegalSupport,
        CoinsShop,
        ShareImage,
        Language,
        FoodShop,
        Privacy,
        Credits,
        LevelUpAboveMax,
        LoadGame,
        SaveGame,
        BuyFullGame,
        LevelUpGrow,
        Subscribe,
        SpecialOffer

    }

    /// <summary>
    /// This needs at least 19 entries ordered like the enum; slot 18 is the highest one used.
    /// </summary>
    public GameObject[] fullScreen;
    public Transform ControlFlow;

    public void ShowFullScreen(type fullScreenType)
    {
        AnimController.AnimCtrl.StopWaiting();
        SoundController.sc.StopSounds();
        AnimController.AnimCtrl.ForbidListening();
        // Every panel is hidden before the chosen one is shown, so opening a second panel replaces
        // the first.
        for (int i = 0; i < fullScreen.Length; i++)
            fullScreen[i].SetActive(false);
        // The flag becomes true again only when a case matches, which every current enum value
        // does.
        ConstSet.fullScreenActive = false;
        switch (fullScreenType)
        {
            case type.Settings:
                fullScreen[0].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
         
            case type.HowToPlay: //HowToPlay
                fullScreen[1].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.LevelUp:
                fullScreen[2].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;            
            case type.LevelInfo: 
                fullScreen[3].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.MiniGames: 
                fullScreen[4].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.LegalSupport: 
                fullScreen[5].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.CoinsShop: //CoinsShop
                fullScreen[6].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.ShareImage:
                fullScreen[7].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.Language:
                fullScreen[8].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;

            case type.FoodShop:
                fullScreen[9].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.Privacy:
                fullScreen[10].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;

            case type.Credits: 
                fullScreen[11].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;

            case type.LevelUpAboveMax: 
                fullScreen[12].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.LoadGame: 
                fullScreen[13].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.SaveGame: 
                fullScreen[14].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.BuyFullGame: 
                fullScreen[15].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.LevelUpGrow: 
                fullScreen[16].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.Subscribe:
                fullScreen[17].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;
            case type.SpecialOffer:
                fullScreen[18].SetActive(true);
                ConstSet.fullScreenActive = true;
                break;

        }
    }
    /// <summary>
    /// Hides all panels whether or not one was open. Setting Time.timeScale to 1 undoes any pause
    /// applied while a panel was shown.
    /// </summary>
    public void FullScreenOff()
    {
        for (int i = 0; i < fullScreen.Length; i++)
            fullScreen[i].SetActive(false);
        ConstSet.fullScreenActive = false;
        Time.timeScale = 1;
    }
				
}
