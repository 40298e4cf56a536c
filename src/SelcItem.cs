/*
 * Makes a menu item selectable once AppController.gamePlayed reaches unlockPlayCount or the
 * purchase flag is 1. Child 0 is hidden when the item is unlocked or purchased. Touching an
 * unlocked item stores flavourNo in AppController.itemNoArr at indexNo and loads sceneNumber.
 * Touching a locked item stores the plays still needed in toPlay and raises the purchase dialog
 * that InAppDialogue draws.
 */
using UnityEngine;
public class SelcItem : MonoBehaviour
{   //******************************************
    public int flavourNo;
    public int indexNo;
    public int unlockPlayCount;
    public int sceneNumber;
    //*******************************************
    
    void Start()
    {

        if (!CheckUnlockState())
        {
            transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    void Update()
    {

       // Disables the collider while the dialog is up, so touches behind it cannot select items.
       if (AppController.isDialogue)     // to unable locked items for selection on dialog
           {
                GetComponent<Collider2D>().enabled = false;
           }
        else
            GetComponent<Collider2D>().enabled = true;
                
        if (AppController.isPurchased == 1)     // if in-App is purchased show only stack items
        {
            transform.GetChild(0).gameObject.SetActive(false);
        }
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {

                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(wp.x, wp.y);
                if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                {
                    if (!CheckUnlockState() || AppController.isPurchased == 1)     // Checking the plays and in-purchased 
                    {                                                                         //already done for unblocking notification
                        OnSelectionSucceed();

                    }
                    else
                    {
                        OnSelectionFailed();
                    }

                }
            }
        }
    }

    // genaral state to check play and in-purchase state
    bool CheckUnlockState()
    {
        // Returns true while the item is still locked. For example, unlockPlayCount 3 is locked at
        // gamePlayed 1 and unlocked from gamePlayed 3 on.
        if (unlockPlayCount <= (AppController.gamePlayed))
        {

            return false;
        }
        else
            return true;
    }
    // Play successed show the game
    void OnSelectionSucceed()
    {
         if (AppController.isButtonVolume)
         
          {
             }
        
        // indexNo must be below 15, the length of itemNoArr.
        AppController.itemNoArr[indexNo] = flavourNo;

        Application.LoadLevel(sceneNumber);

    }
    //Play failed show in-app notification
    void OnSelectionFailed()
    {
        // Plays still needed: unlockPlayCount 5 with gamePlayed 2 gives 3, which the dialog text
        // shows.
        AppController.toPlay = unlockPlayCount - AppController.gamePlayed;
        AppController.showPurchaseDialogue = true;
    }
}
