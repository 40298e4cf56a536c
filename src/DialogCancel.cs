/*
 * atAnimEnd deactivates the parent object; Start and Update do nothing.
 */
using UnityEngine;

public class DialogCancel : MonoBehaviour
{
    public GameObject parent;

    void Start()
    {

    }

    void Update()
    {

    }
    void atAnimEnd()
    {

        parent.SetActive(false);
    }
}
