/*
 * Loads nextLevel when this collider is touched while no purchase dialog is open. It also sets
 * chartBoostMainMenu, which asks for a main-menu ad in the next scene.
 */
using UnityEngine;

//--------------------------------------------//
//----Navigation pass to Finish----//
public class NavigateCountSave : MonoBehaviour
{
    public int nextLevel;
    void Start()
    {
    }

    void Update()
    {
        if (Input.touchCount > 0 && !AppController.isDialogue)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(wp.x, wp.y);
                if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                {
                    // If the loaded scene has a ChartBoostCall, its Start shows the ad and clears
                    // this flag.
                    AppController.chartBoostMainMenu = true;
                   
                    Application.LoadLevel(nextLevel);
                }
            }
        }
    }
}
