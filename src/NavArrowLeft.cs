/*
 * Moves back one scene when this arrow is tapped with exactly one finger, and shows a main-menu ad
 * when the target is scene 1.
 */
using UnityEngine;
public class NavArrowLeft : MonoBehaviour
{

    public int sceneLevel;
    void Start()
    {

    }

    void Update()
    {
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(wp.x, wp.y);
                if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                {
                  // Decrements the field itself before loading. For example, sceneLevel 3 loads
                  // scene 2 and leaves the field at 2, while 2 loads scene 1 with an ad.
                  if((sceneLevel-=1)==1)
                    {
                        Utility.ShowAds(ChartboostSDK.CBLocation.MainMenu);
                    }
                   
                    Application.LoadLevel(sceneLevel);
                }
            }
        }
    }

}
