/*
 * Flips AppController.isButtonVolume when this sprite is tapped and swaps between the on and off
 * sprites to match. Other scripts check that flag before they play click sounds. Awake sets the
 * starting sprite from the shared flag, so the icon matches the current setting in every scene.
 */
using UnityEngine;

public class ButtonVolumeOnOff : MonoBehaviour
{
    public Sprite soundON;
    public Sprite soundOff;
    SpriteRenderer myrenderer;

    private void Awake()
    {
        myrenderer = GetComponent<SpriteRenderer>();

        if (AppController.isButtonVolume)
        {
            myrenderer.sprite = soundON;

        }
        else if (!AppController.isButtonVolume)
        {
            myrenderer.sprite = soundOff;
                                                                       
        }
    }
    void Update()
    {
        // Reacts only to a single touch, and only while neither the purchase dialog nor the escape
        // dialog is up.
        if (Input.touchCount == 1 && !AppController.isDialogue && !EscapeScript.isRatus)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(wp.x, wp.y);
                if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                {
                    if (AppController.isButtonVolume)
                    {
                        myrenderer.sprite = soundOff;
                        AppController.isButtonVolume = false;
                    }
                    else
                    {
                        // Turning sound back on plays sound 0 as feedback.
                        AppController.isButtonVolume = true;
                        myrenderer.sprite = soundON;
                        if (AppController.isButtonVolume)
                            SoundPoolInit.activity.Call<int>("playSound", 0, false);
                    }

                    
                }
            }
        }
    }
}
