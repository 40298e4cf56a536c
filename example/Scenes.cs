/*
 * Main opens the prefs file named by the first argument or playerprefs.txt, has Start register one
 * builder per scene number and load scene 0, then turns each input line into one or more
 * Engine.Frame calls until a script sets Engine.quit or input ends, and saves prefs at the end.
 * Register wraps every builder so each scene gets a camera first and prints its tappable names
 * last. Builders wire scripts together through public fields and scene numbers, using the helpers
 * at the end.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

//--------------------------------------------//
//--The start: Unity's part and no more-------//
// Builds in code the objects that hold the game's scripts (art is blank placeholders), runs frames
// and turns typed commands into taps and the back key.
public static class Scenes
{
    /// <summary>
    /// Index order is shared: Choose gives the item at index i flavourNo i, and Sauce builds its
    /// sprites in this order, so sprite i is named after flavour i.
    /// </summary>
    public static readonly string[] Flavours = { "Chicken", "Veg", "Egg", "Spicy" };

    public static void Main(string[] args)
    {
        PlayerPrefs.Open(args.Length > 0 ? args[0] : "playerprefs.txt");
        Start();
        string line;
        // Application.Quit sets Engine.quit; whether that or the end of input stops the loop, the
        // Save below still runs.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so extra spaces are harmless and a blank line falls
            // through every branch without the usage line.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float x, y;
            // Word count picks the form: "tap 620 490" goes to Tap(x, y), while "tap 5" has two
            // words and looks for an object named 5.
            if (words.Length == 2 && words[0] == "tap")
            {
                Tap(words[1]);
            }
            else if (words.Length == 3 && words[0] == "tap" && Number(words[1], out x) && Number(words[2], out y))
            {
                Tap(x, y);
            }
            else if (words.Length == 1 && words[0] == "back")
            {
                Back();
            }
            else if (words.Length == 2 && words[0] == "wait" && Number(words[1], out x))
            {
                Wait(x);
            }
            else if (words.Length > 0)
            {
                Engine.Print("commands: tap NAME, tap X Y, back, wait SECONDS");
            }
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Invariant culture parses "0.5" the same on any locale; Float style also takes a sign or an
    /// exponent such as 1e1.
    /// </summary>
    static bool Number(string word, out float value)
    {
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    // Registers the scenes, loads the splash and runs its first frame.
    public static void Start()
    {
        // Loading a scene number not registered here throws from Engine.Load.
        Register(0, Splash);
        Register(1, Menu);
        Register(2, Choose);
        Register(3, Cook);
        Register(4, Serve);
        Register(14, Done);
        Engine.Load(0);
        // Engine.Load only builds objects; their Awake, Start and first Update run in this Frame.
        Engine.Frame();
    }

    // A touch begins on the object's collider centre and ends there the next frame.
    public static void Tap(string name)
    {
        // OrderBy is stable and false sorts first, so an active object beats a hidden one of the
        // same name, then creation order decides; a match that is only hidden is still tapped, but
        // OverlapPoint skips it.
        GameObject obj = Engine.Objects.Where(o => o.name == name && o.GetComponent<BoxCollider2D>() != null)
            .OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
        if (obj == null)
        {
            Engine.Print("nothing to tap called " + name);
            return;
        }
        Tap(obj.transform.position.x, obj.transform.position.y);
    }

    public static void Tap(float x, float y)
    {
        // Began and Ended come on separate frames so scripts waiting for either phase each see
        // one; if the Began frame quits, the second is skipped.
        Engine.Touch(x, y, TouchPhase.Began);
        Engine.Frame();
        if (!Engine.quit)
        {
            Engine.Touch(x, y, TouchPhase.Ended);
            Engine.Frame();
        }
    }

    public static void Back()
    {
        Engine.Back();
        Engine.Frame();
    }

    public static void Wait(float seconds)
    {
        // Frames are seconds over the 0.05 step, rounded: wait 1 runs 20 frames, while wait 0.02
        // (0.4) or a negative time runs none.
        for (int i = 0; i < Math.Round(seconds / Engine.Step) && !Engine.quit; i++)
        {
            Engine.Frame();
        }
    }

    static void Register(int scene, Action build)
    {
        // The camera comes first so Camera.main exists for the scene's scripts; Load has already
        // removed the last scene's camera unless it was kept.
        Engine.Register(scene, () =>
        {
            new GameObject("Main Camera").AddComponent<Camera>();
            build();
            Engine.Print("tappable: " + string.Join(" ", Engine.Objects.Where(o => o.GetComponent<BoxCollider2D>() != null).Select(o => o.name)));
        });
    }

    static void Splash()
    {
        Camera.main.gameObject.AddComponent<multiRez>();
        GameObject splash = Make("Splash");
        splash.AddComponent<AppController>();
        splash.AddComponent<Splashchange>();
        splash.AddComponent<CountGamePlay>();
        splash.AddComponent<SoundPoolInit>();
        GUISkin skin = new GUISkin();
        skin.label.normal.background = new Texture2D(800, 450);
        skin.customStyles = new[] { new GUIStyle(), new GUIStyle { normal = { background = new Texture2D(100, 100) } }, new GUIStyle() };
        Make("InAppDialogue").AddComponent<InAppDialogue>().newSkin = skin;
    }

    static void Menu()
    {
        Make("Audio").AddComponent<Audio>();
        Make("ChartBoost").AddComponent<ChartBoostCall>();
        Button("Play", 620, 490).AddComponent<PlayBtn>();
        GameObject music = Button("Music", 100, 620);
        music.AddComponent<SpriteRenderer>();
        Source(music, "MenuMusic");
        SoundOnOff musicToggle = music.AddComponent<SoundOnOff>();
        musicToggle.soundON = Sprite("MusicOn");
        musicToggle.soundOff = Sprite("MusicOff");
        GameObject buttonSound = Button("ButtonSound", 230, 620);
        buttonSound.AddComponent<SpriteRenderer>();
        ButtonVolumeOnOff buttonToggle = buttonSound.AddComponent<ButtonVolumeOnOff>();
        buttonToggle.soundON = Sprite("ButtonSoundOn");
        buttonToggle.soundOff = Sprite("ButtonSoundOff");
        Button("MoreGames", 1010, 620).AddComponent<MoreGames>().accountName = "Tiny Noodle Studio";
        GameObject leaderboard = Button("Leaderboard", 1140, 620);
        leaderboard.AddComponent<ShowLeaderBoard>();
        // UIButton calls ShowLeaderBoard on its own object, so both must be added here together.
        leaderboard.AddComponent<UIButton>();
        // Dialog buttons are children of their dialog, so they stay hidden with it; the rate pair
        // sits at y 100 and the quit pair at y 230, so the two sets of boxes never overlap.
        EscapeScript escape = Make("EscapeScript").AddComponent<EscapeScript>();
        escape.rateUs = Dialog("RateDialog");
        RateBtn rate = Button("Rate", 490, 100, escape.rateUs).AddComponent<RateBtn>();
        rate.parent = escape.rateUs;
        rate.packageName = "com.example.noodles";
        Button("RateNo", 750, 100, escape.rateUs).AddComponent<CancelDialog>().parent = escape.rateUs;
        escape.quitDialog = Dialog("QuitDialog");
        Button("QuitYes", 490, 230, escape.quitDialog).AddComponent<GameQuit>();
        Button("QuitNo", 750, 230, escape.quitDialog).AddComponent<QuitDialogCancel>().parent = escape.quitDialog;
    }

    static void Choose()
    {
        Make("GamePlayM").AddComponent<SoundInit>().SoundClip = new AudioClip { name = "GameMusic" };
        Make("EscapeScript").AddComponent<EscapeScript>().CurrentLevel = 2;
        Button("Back", 100, 100).AddComponent<NavArrowLeft>().sceneLevel = 2;
        // Chicken, Veg and Egg get unlockPlayCount 1, 2 and 3 from i + 1; Spicy, index 3, gets a
        // SelcitemLock with 5, and all four set sceneNumber 3.
        float[] places = { 230, 360, 880 };
        for (int i = 0; i < places.Length; i++)
        {
            SelcItem item = Locked(Flavours[i], places[i]).AddComponent<SelcItem>();
            item.flavourNo = i;
            item.unlockPlayCount = i + 1;
            item.sceneNumber = 3;
        }
        SelcitemLock special = Locked(Flavours[3], 1010).AddComponent<SelcitemLock>();
        special.flavourNo = 3;
        special.unlockPlayCount = 5;
        special.sceneNumber = 3;
    }

    static void Cook()
    {
        Make("EscapeScript").AddComponent<EscapeScript>().CurrentLevel = 3;
        Sauce("Sauce");
        GameObject knife = Button("Knife", 100, 490);
        Animate(knife, "chopClick", "SoundPlay", "changeSprite");
        Source(knife, "Chop");
        Choper choper = knife.AddComponent<Choper>();
        choper.veg = Make("Carrot");
        choper.chop = Make("ChoppedCarrot");
        GameObject cutter = Button("Cutter", 230, 490);
        Animate(cutter, "play", "SoundPly");
        Source(cutter, "Slice");
        cutter.AddComponent<CutterAnimation>();
        cutter.AddComponent<SoundPlay>();
        GameObject stove = Button("Stove", 360, 490);
        Animate(stove, "ClickMe", "SoundPlay", "ActiveItem");
        Source(stove, "Fire");
        GameObject pan = Make("Pan");
        pan.AddComponent<Animator>();
        stove.AddComponent<StoveTrigger>().item = pan;
        // The three-step chain: each step makes the next one tappable.
        GameObject water = Button("Water", 880, 490);
        GameObject noodles = Button("Noodles", 1010, 490);
        GameObject boil = Button("Boil", 1140, 490);
        // OverlapPoint skips a disabled collider, so touches pass through Noodles and Boil until
        // they are enabled, though tap by name still finds them.
        noodles.GetComponent<BoxCollider2D>().enabled = false;
        boil.GetComponent<BoxCollider2D>().enabled = false;
        Animate(water, "ClickMe", "ActiveNextItem");
        water.AddComponent<ClickTriger>();
        water.AddComponent<AnimOrg>().enablenext = noodles;
        Animate(noodles, "ClickMe", "ActiveNextItem");
        noodles.AddComponent<ClickTriger>();
        noodles.AddComponent<AnimSequence>().EnableNextItem = boil;
        Animate(boil, "ClickMe", "ActiveBubbles", "SoundPlay");
        Source(boil, "Boiling");
        boil.AddComponent<ClickTriger>();
        GameObject bubbles = Make("Bubbles");
        bubbles.AddComponent<Animator>();
        boil.AddComponent<BubbleTriger>().enableBubbles = bubbles;
        // LidTop and Dish get no collider, so they are handed to scripts but can never be tapped.
        Button("Lid", 100, 230).AddComponent<ItemActivate>().item = Make("LidTop");
        Button("Plate", 230, 230).AddComponent<ItemDeactivate>().item = Make("Dish");
        Button("Spoon", 360, 230).AddComponent<ItemChoice>();
        Button("Next", 1140, 100).AddComponent<NavArrowRit>().nextLevel = 4;
    }

    static void Serve()
    {
        Sauce("Bowl");
        Button("Deliver", 880, 230).AddComponent<ReadyToDeliverFinal>();
        Button("Back", 230, 100).AddComponent<NavArrowLeft>().sceneLevel = 4;
    }

    static void Done()
    {
        Make("Timer").AddComponent<changeLevel>().sceneNum = 1;
        Button("Home", 1010, 100).AddComponent<NavigateCountSave>().nextLevel = 1;
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject obj = new GameObject(name);
        // A null or destroyed parent counts as false and leaves the object at the root.
        if (parent)
        {
            obj.transform.parent = parent.transform;
        }
        return obj;
    }

    // A tappable object: a 100x100 box centred at (x, y).
    static GameObject Button(string name, float x, float y, GameObject parent = null)
    {
        GameObject obj = Make(name, parent);
        obj.transform.position = new Vector3(x, y, 0f);
        // Hits are inclusive at half the size: a tap at (670, 490) still hits Play at (620, 490),
        // one at (671, 490) misses.
        obj.AddComponent<BoxCollider2D>().size = new Vector2(100f, 100f);
        return obj;
    }

    // A hidden dialog whose "on" clip ends in atAnimEnd, which hides it again.
    static GameObject Dialog(string name)
    {
        GameObject dialog = Make(name);
        Animate(dialog, "on", "atAnimEnd");
        dialog.AddComponent<DialogCancel>().parent = dialog;
        dialog.SetActive(false);
        return dialog;
    }

    // A flavour to choose, with its lock as child 0.
    static GameObject Locked(string name, float x)
    {
        GameObject item = Button(name, x, 360);
        Make(name + "Lock", item);
        return item;
    }

    static void Sauce(string name)
    {
        GameObject sauce = Make(name);
        sauce.AddComponent<SpriteRenderer>();
        sauce.AddComponent<Test>().sauseSprites = Flavours.Select(Sprite).ToArray();
    }

    static void Animate(GameObject obj, string trigger, params string[] events)
    {
        obj.AddComponent<Animator>().Events(trigger, events);
    }

    static void Source(GameObject obj, string clip)
    {
        obj.AddComponent<AudioSource>().clip = new AudioClip { name = clip };
    }

    static Sprite Sprite(string name)
    {
        return new Sprite { name = name };
    }
}

// Unity's UI button on the leaderboard: a touch that ends on it calls Clicked.
public class UIButton : MonoBehaviour
{
    void Update()
    {
        // Unlike Utility, the touch position goes to OverlapPoint as it is, without
        // ScreenToWorldPoint.
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended &&
            Physics2D.OverlapPoint(Input.GetTouch(0).position) == GetComponent<Collider2D>())
        {
            GetComponent<ShowLeaderBoard>().Clicked();
        }
    }
}
