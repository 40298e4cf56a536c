/*
 * Drives the choice scene (2), the cooking scene (3) and the later scenes (4 and 14), checking
 * music lifetime, item locks, the unlock dialog, animation triggers, navigation with ads and the
 * saving of the dish count. Saved progress is set through PlayerPrefs or AppController before
 * Begin. The tests then tap objects by name or by screen point and read the printed lines.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
    [Fact]
    public void GameplayMusicIsMadeOnceAndDroppedByTheMenu()
    {
        Begin(2);
        Load(3);
        Load(2);
        // Going to scene 3 and back to scene 2 makes no second music object, so the loop starts
        // only once.
        Assert.Equal(1, Count("GamePlayM: play GameMusic (loop)"));
        Assert.NotNull(GameObject.Find("GamePlayM").GetComponent<AudioSource>());
        Load(1);
        // Unity's bool conversion on GameObject is false when the object is gone, so loading the
        // menu has removed the music object, and the next choice scene starts the loop again.
        Assert.False(GameObject.Find("GamePlayM"));
        Load(2);
        Assert.Equal(2, Count("GamePlayM: play GameMusic (loop)"));
    }

    [Fact]
    public void UnlockedFlavourIsChosenAndLockedOneAsksForMoreDishes()
    {
        Begin(2);
        Scenes.Tap("Spicy");
        // With one dish made, Spicy is locked. The tap sets toPlay to 4 and raises the purchase
        // dialog instead of loading a scene.
        Assert.Equal(4, AppController.toPlay);
        Assert.True(AppController.showPurchaseDialogue);
        // A tap at screen point (640, 260) closes the dialog, which frees the unlocked Chicken to
        // be picked.
        Scenes.Tap(640, 260);
        Scenes.Tap("Chicken");
        Assert.Contains("scene 3 loaded", Printed);
        Assert.Equal("Chicken", Find("Sauce").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void AnItemUnlocksWhenEnoughDishesAreMade()
    {
        PlayerPrefs.SetInt("GamePlayed", 2);
        Begin(2);
        // GamePlayed 2 opens Veg but leaves Egg locked. A tap on a locked item still sets toPlay,
        // here to 1.
        Assert.False(Find("VegLock").activeSelf);
        Assert.True(Find("EggLock").activeSelf);
        Scenes.Tap("Egg");
        Assert.Equal(1, AppController.toPlay);
        Scenes.Tap(640, 260);
        Scenes.Tap("Veg");
        Assert.Equal(1, AppController.itemNoArr[0]);
        Assert.Contains("scene 3 loaded", Printed);
    }

    [Fact]
    public void APurchaseUnlocksEveryItem()
    {
        PlayerPrefs.SetInt("GamePurchased", 1);
        Begin(2);
        Assert.False(Find("EggLock").activeSelf);
        Scenes.Tap("Spicy");
        // The chosen item is stored in itemNoArr[0]: Veg gives 1 above and Spicy gives 3 here.
        Assert.Equal(3, AppController.itemNoArr[0]);
        Assert.Contains("scene 3 loaded", Printed);
    }

    [Fact]
    public void UnlockDialogBlocksTapsBeneathUntilClosed()
    {
        Begin(2);
        Scenes.Tap("Egg");
        Assert.Contains("GUI label: Make 2 more Noodles  to unlock this item .", Printed);
        Assert.True(AppController.isDialogue);
        // While the dialog is up, taps on Chicken and Back do nothing, so neither scene 3 nor the
        // menu loads.
        Scenes.Tap("Chicken");
        Scenes.Back();
        Assert.DoesNotContain("scene 3 loaded", Printed);
        Assert.DoesNotContain("scene 1 loaded", Printed);
        Scenes.Tap(640, 260);
        Assert.False(AppController.isDialogue);
        // Closing the dialog clicks because the constructor leaves button sounds on.
        Assert.Contains("android: currentActivity.playSound(0, False)", Printed);
        Scenes.Tap("Chicken");
        Assert.Contains("scene 3 loaded", Printed);
    }

    [Fact]
    public void ChosenFlavourShowsInLaterScenes()
    {
        PlayerPrefs.SetInt("GamePlayed", 3);
        Begin(2);
        // GamePlayed 3 unlocks Egg. Picking it loads scene 3, and Next moves on, and both Sauce
        // and Bowl print the Egg sprite.
        Scenes.Tap("Egg");
        Scenes.Tap("Next");
        Assert.Contains("Sauce: sprite Egg", Printed);
        Assert.Contains("Bowl: sprite Egg", Printed);
    }

    [Fact]
    public void CookingTapsTriggerTheirAnimationsAndItems()
    {
        Begin(3);
        Assert.True(Find("LidTop").activeSelf);
        Assert.False(Find("Dish").activeSelf);
        foreach (string name in new[] { "Knife", "Cutter", "Stove", "Water", "Lid", "Plate", "Spoon" })
        {
            Scenes.Tap(name);
        }
        Assert.Contains("Knife: trigger chopClick", Printed);
        Assert.Contains("Cutter: trigger play", Printed);
        Assert.Contains("Stove: trigger ClickMe", Printed);
        Assert.Contains("Water: trigger ClickMe", Printed);
        // After the seven taps, Water's collider is off, LidTop is hidden and Dish is shown.
        Assert.False(Find("Water").GetComponent<Collider2D>().enabled);
        Assert.False(Find("LidTop").activeSelf);
        Assert.True(Find("Dish").activeSelf);
    }

    [Fact]
    public void ClickSoundFollowsButtonSoundsForTheKnifeToo()
    {
        // Button sounds are turned off before start, so neither the Water trigger nor the Knife
        // prints a click.
        AppController.isButtonVolume = false;
        Begin(3);
        Scenes.Tap("Water");
        Assert.Contains("Water: trigger ClickMe", Printed);
        Assert.DoesNotContain("playSound", Printed);
        Scenes.Tap("Knife");
        Assert.Contains("Knife: trigger chopClick", Printed);
        Assert.DoesNotContain("playSound", Printed);
    }

    [Fact]
    public void AnimationEventsChainTheCookingSteps()
    {
        Begin(3);
        Scenes.Tap("Noodles");
        // The first Noodles tap prints no trigger. The Noodles trigger line appears only once
        // Water has been tapped.
        Assert.DoesNotContain("Noodles: trigger", Printed);
        Scenes.Tap("Water");
        Assert.Contains("Noodles: trigger click", Printed);
        Scenes.Tap("Noodles");
        Scenes.Tap("Boil");
        Assert.Contains("Bubbles: trigger BubblesTriger", Printed);
        Assert.Contains("Boil: play Boiling", Printed);
        Scenes.Tap("Knife");
        Assert.False(Find("Carrot").activeSelf);
        Assert.True(Find("ChoppedCarrot").activeSelf);
        Assert.Contains("Knife: play Chop", Printed);
        Scenes.Tap("Stove");
        // The lines must follow each other: Fire plays, its ActiveItem event fires, and that event
        // triggers Drop on Pan.
        Assert.Contains("Stove: play Fire\nStove: event ActiveItem\nPan: trigger Drop", Printed);
        Scenes.Tap("Cutter");
        Assert.Contains("Cutter: play Slice", Printed);
    }

    [Fact]
    public void NavigationGoesForwardWithAnAdBackAndOnAfterItsDelay()
    {
        Begin(3);
        Scenes.Tap("Next");
        Assert.Contains("ad shown GameLoopEnd\nscene 4 loaded", Printed);
        Scenes.Tap("Back");
        Assert.Contains("scene 3 loaded", Printed);
        Load(14);
        // Scene 14 returns to the menu by itself after just over 5 seconds, and with no MainMenu
        // ad, unlike Home below.
        Scenes.Wait(5.1f);
        Assert.Contains("scene 1 loaded", Printed);
        Assert.DoesNotContain("ad shown MainMenu", Printed);
    }

    [Fact]
    public void BackFromTheChoiceAndHomeFromTheFinishShowAMenuAd()
    {
        Begin(2);
        Scenes.Tap("Back");
        Assert.Contains("ad shown MainMenu\nscene 1 loaded", Printed);
        Load(14);
        Scenes.Tap("Home");
        Assert.Equal(2, Count("ad shown MainMenu"));
        Assert.Equal(2, Count("scene 1 loaded"));
        Assert.False(AppController.chartBoostMainMenu);
    }

    [Fact]
    public void DeliveringCountsAndSavesADishAtOnce()
    {
        string file = Path.GetTempFileName();
        // Backing PlayerPrefs with a temporary file lets the saved count be read from disk right
        // after Deliver.
        PlayerPrefs.Open(file);
        Begin(4);
        Scenes.Tap("Deliver");
        Assert.Equal(2, AppController.gamePlayed);
        Assert.Contains("GamePlayed=2", File.ReadAllText(file));
        Assert.Contains("ad shown GameLoopEnd\nscene 14 loaded", Printed);
        // Delivering raises the menu ad flag, so the next menu load shows a MainMenu ad.
        Assert.True(AppController.chartBoostMainMenu);
        File.Delete(file);
    }
}
