/*
 * Draws an immediate-mode GUI dialog that tells the player how many more plays will unlock an
 * item. OnGUI shows it whenever AppController.showPurchaseDialogue is set and raises isDialogue,
 * which other scripts check to ignore touches. The close button clears both flags. The object
 * survives scene loads, so the dialog can appear in later scenes.
 */
using UnityEngine;

//--------------------------------------------//
//----------In App Dialog for locked items----//

public class InAppDialogue : MonoBehaviour
{
    /// <summary>
    /// Custom style 1 draws the close button and custom style 2 the message. The background of the
    /// label style sets the dialog size.
    /// </summary>
    public GUISkin newSkin;
    string inAppText;
    // Use this for initialization
    void Start()
    {
        // Items between game loads
        DontDestroyOnLoad(this.gameObject);
    }

        // Dialog Text interpolation
    void UnlockDialogue()
    {
        if(AppController.toPlay > 1)
        {
            inAppText = "Make " + AppController.toPlay + " more Noodles\n to unlock this item .";
        }else
        inAppText = "Make " + AppController.toPlay + " more Noodles\n to unlock this item .";

        // Centres the dialog by scaling its background size from design units and subtracting half
        // of it from the screen centre.
        Rect dialogRect = new Rect(Screen.width / 2 - AppController.getMWidth(newSkin.GetStyle("label").normal.background.width / 2),
            Screen.height / 2 - AppController.getMHeight(newSkin.GetStyle("label").normal.background.height / 2),
            AppController.getMWidth(newSkin.GetStyle("label").normal.background.width), AppController.getMHeight(newSkin.GetStyle("label").normal.background.height));
        GUI.BeginGroup(dialogRect, string.Empty, newSkin.GetStyle("label"));

        // Font Style set
        newSkin.customStyles[2].fontSize = Mathf.CeilToInt(AppController.getMWidth(35f));
        // Text color set
        newSkin.customStyles[2].normal.textColor = Color.black;
        // The font size was just set from a 35-unit design size. For example, it comes to 53 on a
        // 1920-wide screen (52.5 rounded up).
        GUI.Label(new Rect(AppController.getMWidth(375), AppController.getMHeight(230), 0, 0), inAppText, newSkin.customStyles[2]);

        if (GUI.Button(new Rect(AppController.getMWidth(350), AppController.getMHeight(275), AppController.getMWidth(newSkin.customStyles[1].normal.background.width), AppController.getMHeight(newSkin.customStyles[1].normal.background.height)),
           string.Empty, newSkin.customStyles[1]))          // button to close the dialog
        {
            if (AppController.isButtonVolume)
                
            {
                SoundPoolInit.activity.Call<int>("playSound", 0, false);
            }
            
            AppController.isDialogue = false;
            AppController.showPurchaseDialogue = false;
        }

        GUI.EndGroup();

    }


    void OnGUI()
    {
        if (AppController.showPurchaseDialogue)
        {
            // isDialogue is set again on every GUI pass while the dialog is requested, so it stays
            // on until the close button clears both flags.
            AppController.isDialogue = true;
            UnlockDialogue();
        }
    }
		
	void Update () {
		
	}
}
