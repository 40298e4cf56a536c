/*
 * Shows item when the scene starts and hides it once this collider is touched. It reacts when any
 * number of fingers is down, whereas ItemDeactivate needs exactly one.
 */
using UnityEngine;
public class ItemActivate : MonoBehaviour
{
    public GameObject item;
    void Start()
    {
        item.SetActive(true);
    }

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
                    ActiveItem();
                }
            }
        }
    }

    /// <summary>
    /// Hides item; nothing here shows it again.
    /// </summary>
    void ActiveItem()
    {
        item.SetActive(false);
    }
}
