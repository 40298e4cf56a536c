using UnityEngine;

//--------------------------------------------//
//--Sample in-app selection for locked items--//
public class SelcitemLock : MonoBehaviour
{
    //******************************************
    public int flavourNo;
    /// <summary>
    /// Index into AppController.itemNoArr, which must be 0 to 14.
    /// </summary>
    public int indexNo;
    public int unlockPlayCount;
    public int sceneNumber;
    //*******************************************
    // Use this for initialization
    void Start()
    {

        // Child 0 is hidden once the item is unlocked by play count.
        if (!CheckUnlockState())
        {
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 touchPos = new Vector2(wp.x, wp.y);
            if (this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
            {
                // A purchase overrides the play count.
                if (!CheckUnlockState() || AppController.isPurchased == 1)
                {
                    OnSelectionSucceed();

                }
                else
                {
                    OnSelectionFailed();

                }

            }
        }
    }

    //General state to unlock purchased or played enough
    bool CheckUnlockState()
    {
        // Returns true while locked: unlockPlayCount 5 is unlocked when gamePlayed is 5, and still
        // locked when it is 4.
        if (unlockPlayCount <= (AppController.gamePlayed))
        {

            return false;
        }
        else
            return true;
    }
    //when states are play succeed
    void OnSelectionSucceed()
    {

        AppController.itemNoArr[indexNo] = flavourNo;

        Application.LoadLevel(sceneNumber);


    }

    // when states are play Not succeed show purchase or Play notification
    void OnSelectionFailed()
    {
        // Always at least 1 here, because this runs only while locked and not purchased; 5 and 3
        // give 2.
        AppController.toPlay = unlockPlayCount - AppController.gamePlayed;
        AppController.showPurchaseDialogue = true;

    }
}
