/*
 * Loads nextLevel when this arrow is tapped with exactly one finger while no purchase dialog is
 * open. It shows a game-loop-end ad before the load.
 */
using UnityEngine;

//--------------------------------------------//
//-------Navigation between scenes--------//
public class NavArrowRit : MonoBehaviour
{
    public int nextLevel;
    void Start()
    {

    }

    void Update()
    {
        if (Input.touchCount == 1)
        {
            // The isDialogue check keeps taps meant for the unlock dialog from navigating away.
            if (Input.GetTouch(0).phase == TouchPhase.Began && !AppController.isDialogue)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(wp.x, wp.y);
                if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                {
                    Utility.ShowAds(ChartboostSDK.CBLocation.GameLoopEnd);
                    Application.LoadLevel(nextLevel);
                }
            }
        }
    }
}
