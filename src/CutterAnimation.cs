using UnityEngine;
//--------------------------------------------//
//-------Sliding cutter animation class-------//

public class CutterAnimation : MonoBehaviour {

    Animator cutter;
    void Awake()
    {
        cutter = GetComponent<Animator>();
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
#if !UNITY_EDITOR
if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
        // Check For Touch event before the Slider Cut event 
        Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
        Vector2 touchPos = new Vector2(wp.x, wp.y);
        if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
        {
                cutter.SetTrigger("play");
        }
        }
#else
         if (Input.GetButtonDown("Fire1"))
        {
            // Check For Touch event before the Slider Cut event 
        Vector2 touchPos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
        if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
        {
                cutter.SetTrigger("play");
        }
        }
#endif
    }
}
