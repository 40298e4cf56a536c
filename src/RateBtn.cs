using UnityEngine;

public class RateBtn : MonoBehaviour
{
    public GameObject parent;
    public string packageName;

    void Update()
    {
        if (Utility.isClickedUp_2D(GetComponent<Collider2D>()) == true && !AppController.isDialogue)
        {
            // Once RateUs is stored, Escape in the menu opens the quit dialog instead.
            PlayerPrefs.SetInt("RateUs", 1);
            PlayerPrefs.Save();
            Application.OpenURL("market://details?id=" + packageName);
            EscapeScript.isRatus = false;
            parent.GetComponent<Animator>().SetTrigger("on");
        }
    }
}
