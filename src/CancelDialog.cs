/*
 * When this collider is clicked with no purchase dialog shown, fires the parent's "on" animation
 * trigger, clears EscapeScript.isRatus and quits the application.
 */
using UnityEngine;

public class CancelDialog : MonoBehaviour
{
    public GameObject parent;
    void Start()
    {

    }

    void Update()
    {

        if (Utility.isClickedUp_2D(GetComponent<Collider2D>()) == true && !AppController.isDialogue)
        {

            parent.GetComponent<Animator>().SetTrigger("on");
            EscapeScript.isRatus = false;
            Application.Quit();

        }
    }
}
