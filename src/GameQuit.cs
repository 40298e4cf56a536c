/*
 * Plays a click sound and quits the application when this collider is clicked while no purchase
 * dialog is open.
 */
using UnityEngine;

public class GameQuit : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

        if (Utility.isClickedUp_2D(GetComponent<Collider2D>()) == true && !AppController.isDialogue)
        {

            Utility.SoundPollInitCall();
            Application.Quit();

        }
    }
}
