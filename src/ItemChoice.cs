using UnityEngine;
//--------------------------------------------//
public class ItemChoice : MonoBehaviour
{
    public int itemNo;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
#if !UNITY_EDITOR
if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
        Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
        Vector2 touchPos = new Vector2(wp.x, wp.y);
        if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
        {
        }        
        }
#else
         if (Input.GetButtonDown("Fire1"))
        {
        Vector2 touchPos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
        if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
        {
        }
        }
#endif
    }
}
