/*
 * Handles the Escape key. On the level where CurrentLevel is 1, each press toggles a dialog: the
 * rate-us dialog while the RateUs preference is 0, otherwise the quit dialog. On any other level
 * it shows a main-menu ad and loads scene 1. The static isRatus flag records that a dialog is
 * open, and other buttons read it to ignore touches.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Escape functionality
/// Escape can handle scene exit and quit game request
/// </summary>
public class EscapeScript : MonoBehaviour
{
    public GameObject rateUs;
    public GameObject quitDialog;
    /// <summary>
    /// Reset in OnEnable so that a newly enabled object starts with no dialog counted as open.
    /// </summary>
    public static bool isRatus = false;
    public int CurrentLevel = 1;
    void OnEnable()
    {
        isRatus = false;
    }

    void Update()
    {
        if (!AppController.isDialogue)
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                if (CurrentLevel == 1)
                {

                    // GetInt returns 0 for a key that was never set, so the rate-us dialog shows
                    // until a nonzero value is stored.
                    if (PlayerPrefs.GetInt("RateUs") == 0)
                    {
                        if (!isRatus)
                        {
                            rateUs.SetActive(true);
                            isRatus = true;
                        }
                        else
                        {
                            // A second press closes the dialog through its "on" animation trigger
                            // rather than deactivating it directly.
                            rateUs.GetComponent<Animator>().SetTrigger("on");
                            isRatus = false;
                        }
                    }
                    else
                    {
                        if (!isRatus)
                        {
                            quitDialog.SetActive(true);
                            isRatus = true;
                        }
                        else
                        {
                            quitDialog.GetComponent<Animator>().SetTrigger("on");
                            isRatus = false;
                        }
                    }
                }
                else
                {
                    Utility.ShowAds(ChartboostSDK.CBLocation.MainMenu);
                    SceneManager.LoadScene(1);
                }

            }
        }

    }
}
