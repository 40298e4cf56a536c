/*
 * Closes the quit dialog on click. It clears EscapeScript.isRatus so the next Escape reopens a
 * dialog, plays the click sound and fires the parent's "on" trigger.
 */
using UnityEngine;

public class QuitDialogCancel : MonoBehaviour
{
    public GameObject parent;
    void Start()
    {

    }

    void Update()
    {
        if (Utility.isClickedUp_2D(GetComponent<Collider2D>()) == true && !AppController.isDialogue)
        {

            EscapeScript.isRatus = false;
            Utility.SoundPollInitCall();
            parent.GetComponent<Animator>().SetTrigger("on");
        }
    }
}
