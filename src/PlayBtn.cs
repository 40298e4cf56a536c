/*
 * Loads scene 2 when this play button is clicked with no dialog open. The static firstTimeAds flag
 * skips the ad on the first press in a run and shows one on every later press.
 */
using UnityEngine;
using ChartboostSDK;
public class PlayBtn : MonoBehaviour
{
    public static bool firstTimeAds=false;
    void Update()
    {
        
        if (Utility.isClickedUp_2D(GetComponent<Collider2D>()) == true && !AppController.isDialogue && !EscapeScript.isRatus)
        {
            if(firstTimeAds)
            {
                Utility.ShowAds(CBLocation.Static);
            }
            firstTimeAds = true;
        
            Application.LoadLevel(2);
        }
    }
}
