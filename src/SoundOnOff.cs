/*
 * Flips the shared AppController.isSound flag when this sprite is tapped. It swaps the sprite and
 * starts or stops the AudioSource on the same object. Awake applies the current flag, so a newly
 * loaded scene follows the earlier choice.
 */
using UnityEngine;

//--------------------------------------------//
//-------Sound play or stop functions--------//

public class SoundOnOff : MonoBehaviour
{
    public Sprite soundON;
    public Sprite soundOff;
    SpriteRenderer myrenderer;
    void Awake()
    {
        myrenderer = GetComponent<SpriteRenderer>();
        if (AppController.isSound)
        {
            myrenderer.sprite = soundON;
            GetComponent<AudioSource>().Play();
        }
        else
        {
            myrenderer.sprite = soundOff;
            GetComponent<AudioSource>().Stop();
        }
    }
    void Start()
    {

    }

    void Update()
    {
        // Only a lone touch, with neither the purchase dialog nor the escape dialog open, toggles
        // sound.
        if (Input.touchCount == 1 && !AppController.isDialogue && !EscapeScript.isRatus)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(wp.x, wp.y);
                if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                {
                    // Only this object's AudioSource is stopped. SoundInit reads isSound only when
                    // it first wakes.
                    if (AppController.isSound)
                    {
                        myrenderer.sprite = soundOff;
                        AppController.isSound = false;
                        GetComponent<AudioSource>().Stop();
                    }
                    else
                    {
                        AppController.isSound = true;
                        myrenderer.sprite = soundON;
                        GetComponent<AudioSource>().Play();
                    }
                    
                }
            }
        }
    }
}
