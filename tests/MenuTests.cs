/*
 * Drives the menu, scene 1, through taps and Back presses and checks the printed effects: scene
 * loads, ads, music and click sounds, store links, sign-in and the rate and quit dialogs. Several
 * tests reload the menu with Load(1) to show which settings hold across a load and which actions
 * happen only once.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void PlayLoadsTheChoiceWithAnAdFromTheSecondPress()
    {
        Begin(1);
        Scenes.Tap("Play");
        Assert.Contains("scene 2 loaded", Printed);
        Assert.DoesNotContain("ad shown Static", Printed);
        // The first press loads the choice with no ad. After the menu is reloaded, the second
        // press shows exactly one Static ad, so two loads of scene 2 are counted.
        Load(1);
        Scenes.Tap("Play");
        Assert.Equal(1, Count("ad shown Static"));
        Assert.Equal(2, Count("scene 2 loaded"));
    }

    [Fact]
    public void MusicToggleHoldsOnSceneLoad()
    {
        Begin(1);
        Scenes.Tap("Music");
        Assert.False(AppController.isSound);
        Assert.Equal("MusicOff", Find("Music").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Contains("Music: stop", Printed);
        // The reload keeps the off state: the sprite stays MusicOff and the stop line is printed a
        // second time.
        Load(1);
        Assert.Equal("MusicOff", Find("Music").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(2, Count("Music: stop"));
        Scenes.Tap("Music");
        Assert.True(AppController.isSound);
        Assert.Equal(2, Count("Music: play MenuMusic"));
    }

    [Fact]
    public void ButtonSoundsToggleAndClickOnlyWhenTurnedOn()
    {
        Begin(1);
        // With RateUs at 1, Back opens the quit dialog instead of the rate dialog, as the rating
        // test shows. QuitNo then serves as a plain button whose click can be heard.
        PlayerPrefs.SetInt("RateUs", 1);
        Scenes.Tap("ButtonSound");
        Assert.False(AppController.isButtonVolume);
        Assert.Equal("ButtonSoundOff", Find("ButtonSound").GetComponent<SpriteRenderer>().sprite.name);
        Scenes.Back();
        Scenes.Tap("QuitNo");
        Assert.DoesNotContain("playSound", Printed);
        Scenes.Tap("ButtonSound");
        Assert.True(AppController.isButtonVolume);
        Scenes.Back();
        Scenes.Tap("QuitNo");
        // No click was printed before this point, so the two counted clicks come from the later
        // ButtonSound tap and the later QuitNo tap.
        Assert.Equal(2, Count("android: currentActivity.playSound(0, False)"));
    }

    [Fact]
    public void MoreGamesJoinsThePublisherNameOnce()
    {
        Begin(1);
        Scenes.Tap("MoreGames");
        Scenes.Tap("MoreGames");
        Assert.Equal(2, Count("open URL market://search?q=pub:Tiny+Noodle+Studio"));
    }

    [Fact]
    public void LeaderboardSignsInShowsTheBoardAndThenReports()
    {
        Begin(1);
        Assert.DoesNotContain("reported", Printed);
        Scenes.Tap("Leaderboard");
        Assert.Contains("Play Games: signed in", Printed);
        Assert.Contains("Play Games: leaderboard", Printed);
        Load(1);
        Assert.Contains("Play Games: score 0 reported to LEADERBOARD_ID_PLACEHOLDER", Printed);
    }

    [Fact]
    public void AdsAreCachedOnceAndAFlaggedMenuAdShownOnce()
    {
        Begin(1);
        // The flag is raised only after the first start, so the MainMenu ad comes on the next
        // load. Two reloads still give one cache of each ad and a single MainMenu ad, so the flag
        // does not fire a second time.
        AppController.chartBoostMainMenu = true;
        Load(1);
        Load(1);
        Assert.Equal(1, Count("ad cached MainMenu"));
        Assert.Equal(1, Count("ad cached Static"));
        Assert.Equal(1, Count("ad shown MainMenu"));
    }

    [Fact]
    public void BackInTheMenuOpensAndClosesTheRateDialog()
    {
        Begin(1);
        Scenes.Back();
        Assert.True(Find("RateDialog").activeSelf);
        Assert.True(EscapeScript.isRatus);
        Scenes.Tap("Play");
        Assert.DoesNotContain("scene 2 loaded", Printed);
        Scenes.Back();
        Assert.False(Find("RateDialog").activeSelf);
        Assert.False(EscapeScript.isRatus);
    }

    [Fact]
    public void BackOutsideTheMenuShowsAnAdAndLoadsTheMenu()
    {
        Begin(3);
        Scenes.Back();
        // The ad line must sit directly before the load line, so the ad is shown first.
        Assert.Contains("ad shown MainMenu\nscene 1 loaded", Printed);
    }

    [Fact]
    public void RatingOpensTheStoreAndLetsBackOfferTheQuitDialog()
    {
        Begin(1);
        Scenes.Back();
        Scenes.Tap("Rate");
        Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
        Assert.Contains("open URL market://details?id=com.example.noodles", Printed);
        Assert.False(Find("RateDialog").activeSelf);
        Scenes.Back();
        Assert.True(Find("QuitDialog").activeSelf);
        Scenes.Tap("QuitNo");
        Assert.False(Find("QuitDialog").activeSelf);
        Assert.False(Engine.quit);
        Scenes.Back();
        Scenes.Tap("QuitYes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ClosingTheRateDialogQuits()
    {
        Begin(1);
        Scenes.Back();
        // Declining quits at once, and RateUs still reads as 0, unlike Rate, which stores 1.
        Scenes.Tap("RateNo");
        Assert.True(Engine.quit);
        Assert.Equal(0, PlayerPrefs.GetInt("RateUs"));
    }
}
