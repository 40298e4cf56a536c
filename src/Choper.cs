using UnityEngine;
//--------------------------------------------//
//-------Choper Animation for cut veg--------//

public class Choper : MonoBehaviour
{
    public GameObject veg;
    public GameObject chop;
    Animator animator;

    void Awake()
    {
        animator = GetComponent<Animator>();
    }
    // Use this for initialization
    void Start()
    {
        chop.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
#if !UNITY_EDITOR
if (Input.touchCount > 0)
        {
        if (Input.GetTouch(0).phase == TouchPhase.Began)
        {
        // Check for Cut Triggers lik slider click
        Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
        Vector2 touchPos = new Vector2(wp.x, wp.y);
        if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos) && animator)
        {
                 animator.SetTrigger("chopClick");
                 Utility.SoundPollInitCall();
                 GetComponent<Collider2D>().enabled=false;
        }
        }
        }
#else
         if (Input.GetButtonDown("Fire1"))
        {
            Vector2 touchPos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
            if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos) && animator)
            {

            animator.SetTrigger("chopClick");
                 Utility.SoundPollInitCall();
                GetComponent<Collider2D>().enabled = false;
            }
        }

#endif
    }

    void SoundPlay()
    {
        GetComponent<AudioSource>().Play();
    }

    //Changeof sprite animation
    void changeSprite()
    {
        chop.SetActive(true);
        veg.SetActive(false);
    }
}
