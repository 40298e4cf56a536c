/*
 * Checks the splash scene and start-up: the move to the menu after five seconds, screen setup, how
 * stored progress and purchase are seeded or read, and the conversions between layout and screen
 * sizes.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void SplashLoadsTheMenuAfterFiveSeconds()
    {
        Begin(0);
        Scenes.Wait(4.9f);
        Assert.DoesNotContain("scene 1 loaded", Printed);
        Scenes.Wait(0.2f);
        Assert.Contains("scene 1 loaded", Printed);
    }

    [Fact]
    public void ScreenNeverSleepsAndIsLandscapeAtSixteenByNine()
    {
        Screen.height = 1024;
        Begin(0);
        // A sleepTimeout of -1 is Unity's never-sleep value, and 1.7777778 is 16 divided by 9.
        Assert.Equal(-1, Screen.sleepTimeout);
        Assert.Equal(1.7777778f, Camera.main.aspect);
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
    }

    [Fact]
    public void FirstRunSeedsProgressAndPurchase()
    {
        // Values set before start are overwritten when no keys are stored: the count becomes 1 and
        // the purchase becomes 0.
        AppController.gamePlayed = 7;
        AppController.isPurchased = 1;
        Begin(0);
        Assert.Equal(1, PlayerPrefs.GetInt("GamePlayed"));
        Assert.True(PlayerPrefs.HasKey("GamePurchased"));
        Assert.Equal(1, AppController.gamePlayed);
        Assert.Equal(0, AppController.isPurchased);
    }

    [Fact]
    public void StoredProgressAndPurchaseAreRead()
    {
        PlayerPrefs.SetInt("GamePlayed", 4);
        PlayerPrefs.SetInt("GamePurchased", 1);
        Begin(0);
        Assert.Equal(4, AppController.gamePlayed);
        Assert.Equal(1, AppController.isPurchased);
    }

    [Fact]
    public void LayoutScalesToTheScreenAndBack()
    {
        Screen.width = 1920;
        Screen.height = 1080;
        // At 1920 by 1080 the factor is 1.5 each way: getM multiplies 640 to 960, and getR divides
        // 960 back to 640.
        Assert.Equal(960f, AppController.getMWidth(640f));
        Assert.Equal(540f, AppController.getMHeight(360f));
        Assert.Equal(640f, AppController.getRWidth(960f));
        Assert.Equal(360f, AppController.getRHeight(540f));
    }
}
