using UnityEngine;
using ChartboostSDK;

//--------------------------------------------//
//------Touch, ad and click sound helpers-----//
public class Utility
{
    // True when a touch begins over the collider.
    public static bool isClicked_2D(Collider2D collider)
    {
        return isTouched(collider, TouchPhase.Began);
    }

    // True when a touch ends over the collider.
    public static bool isClickedUp_2D(Collider2D collider)
    {
        return isTouched(collider, TouchPhase.Ended);
    }

    static bool isTouched(Collider2D collider, TouchPhase phase)
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == phase)
        {
            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 touchPos = new Vector2(wp.x, wp.y);
            return collider == Physics2D.OverlapPoint(touchPos);
        }
        return false;
    }

    // Caches an interstitial for every location the game shows one at.
    public static void CacheInterStitial()
    {
        Chartboost.cacheInterstitial(CBLocation.MainMenu);
        Chartboost.cacheInterstitial(CBLocation.GameLoopEnd);
        Chartboost.cacheInterstitial(CBLocation.Static);
    }

    public static void ShowAds(CBLocation location)
    {
        Chartboost.showInterstitial(location);
    }

    // The button click from the phone's sound pool, only while button sounds are on.
    public static void SoundPollInitCall()
    {
        if (AppController.isButtonVolume)
        {
            SoundPoolInit.activity.Call<int>("playSound", 0, false);
        }
    }
}
