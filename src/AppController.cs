/*
 * Holds static state that the other scripts share across scenes. This covers dialog flags that
 * block input, the sound toggles, the play and purchase counts, and the item chosen for each slot.
 * It also converts values between a 1280x720 design layout and real screen pixels. Start and
 * Update do nothing.
 */
using UnityEngine;
//--------------------------------------------//
//--Main class to control whole game status---//
public class AppController : MonoBehaviour
{
	public static bool _isDialog;
    public static bool isCached = false;
    public static int[] itemNoArr = new int [15];
	public static int gamePlayed = 1;
	public static int isPurchased = 0;
    public static int inAppCoinsAdded;
    public static int flavourNumber;
    public static int itemNumber;
    public static int toPlay = 1; 
    public static bool isDialogue = false;
    public static bool showPurchaseDialogue = false;
	public static bool chartBoostMainMenu = false;
    // Chart boost Flags On->Off=false
    public static bool chartBoost = false;
    // Used for sound playout control
    public static bool isSound = true;
    public static bool isButtonVolume = true;
    void Start()
    {


    }

    void Update()
    {

    }

    /// <summary>
    /// Scales a 1280-wide design value to the current screen as pWidth*Screen.width/1280. For
    /// example, 640 on a 1920-wide screen gives 960. getMHeight does the same against 720.
    /// </summary>
    public static float getMWidth(float pWidth)
    {
        float percentOfWidth = (pWidth * 100f) / 1280f;
        return (percentOfWidth / 100f) * Screen.width;
    }

    public static float getMHeight(float pHeight)
    {
        float percentOfHeight = (pHeight * 100) / 720f;
        return (percentOfHeight / 100f) * Screen.height;
    }

    /// <summary>
    /// Inverse of getMWidth: 960 on a 1920-wide screen maps back to 640 design units.
    /// </summary>
    public static float getRWidth(float pWidth)
    {
        float percentOfWidth = (pWidth * 100f) / Screen.width;
        return (percentOfWidth / 100f) * 1280f;
    }

    public static float getRHeight(float pHeight)
    {
        float percentOfHeight = (pHeight * 100) / Screen.height;
        return (percentOfHeight / 100f) * 720f;
    }

}
