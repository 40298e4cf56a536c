/*
 * Mirror of ItemActivate: hides item at start and shows it when this collider is touched. It
 * responds only when exactly one finger is down.
 */
using UnityEngine;
//--------------------------------------------//
//-------Item on and off functions----------//

public class ItemDeactivate : MonoBehaviour
{
    public GameObject item;
    void Start()
    {
        item.SetActive(false);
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
                    ActiveItem();
                }
            }
        }
    }

    /// <summary>
    /// Shows item; nothing here hides it again.
    /// </summary>
    void ActiveItem()
    {
        item.SetActive(true);
    }
}
