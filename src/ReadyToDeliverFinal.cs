/*
 * Finishes a round when touched. It increments the play count that unlocks items in SelcItem,
 * saves it, shows a game-loop-end ad and loads scene 14, flagging a main-menu ad for that scene.
 */
using UnityEngine;

public class ReadyToDeliverFinal : MonoBehaviour
{
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(wp.x, wp.y);
                if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                {
                    AppController.gamePlayed++;
                    PlayerPrefs.SetInt("GamePlayed", AppController.gamePlayed);
                    // Saves at once so the new count persists even if the app closes before
                    // Unity's own save.
                    PlayerPrefs.Save();
                    Utility.ShowAds(ChartboostSDK.CBLocation.GameLoopEnd);
                    AppController.chartBoostMainMenu = true;
                    Application.LoadLevel(14);
                }
            }
        }
    }
}
