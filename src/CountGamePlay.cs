using UnityEngine;

public class CountGamePlay : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

        // A fresh install starts at 1, so it already counts as one dish made in the unlock checks.
        if (!PlayerPrefs.HasKey("GamePlayed"))        //Check whether the application is played for first time
        {
            PlayerPrefs.SetInt("GamePlayed", 1);
            AppController.gamePlayed = 1;
        }
        else
        {
            AppController.gamePlayed = PlayerPrefs.GetInt("GamePlayed");
        }
        // Seeded to 0 on first run; a stored 1 unlocks every item in SelcItem and SelcitemLock.
        if (!PlayerPrefs.HasKey("GamePurchased"))
        {
            PlayerPrefs.SetInt("GamePurchased", 0);
            AppController.isPurchased = 0;

        }
        else
        {
            AppController.isPurchased = PlayerPrefs.GetInt("GamePurchased");
        }
        }

    // Update is called once per frame
    void Update()
    {

    }
    }
