/*
 * Caches an interstitial ad once per run, using the static AppController.isCached guard. On Start
 * it shows a main-menu ad when an earlier scene set chartBoostMainMenu, then clears the flag so
 * the ad shows once.
 */
using UnityEngine;
//--------------------------------------------//
//--------Chartboost functionality call-------//
public class ChartBoostCall : MonoBehaviour
{
    private void Awake()
    {
        if (!AppController.isCached)
        {
            Utility.CacheInterStitial();
            AppController.isCached = true;
        }
    }
    void Start()
    {
        if (AppController.chartBoostMainMenu)
        {
            Utility.ShowAds(ChartboostSDK.CBLocation.MainMenu);
            AppController.chartBoostMainMenu = false;
        }

    }

    void ShowChartBoostMainMenu()
    {
        Utility.ShowAds(ChartboostSDK.CBLocation.MainMenu);
    }
}
