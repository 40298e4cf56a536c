/*
 * Gives each test a new engine whose printed output goes into a writer, with the game's static
 * settings set back to known values. Tests subclass it, call Begin once, then load scenes, tap and
 * make assertions on Printed or Count. Helpers read that shared writer and the engine's live
 * objects.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh through the example's scenes, with the printed effects kept.
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        // Static fields outlive a single test, so each one is reset here before the test body
        // runs. Because all tests share this state, parallel runs are turned off above so that
        // tests can't overwrite each other's values.
        Engine.Reset();
        Engine.Out = output;
        AppController.itemNoArr = new int[15];
        AppController.gamePlayed = 1;
        AppController.isPurchased = 0;
        AppController.toPlay = 1;
        AppController.isCached = false;
        AppController.isDialogue = false;
        AppController.showPurchaseDialogue = false;
        AppController.chartBoostMainMenu = false;
        AppController.isSound = true;
        AppController.isButtonVolume = true;
        PlayBtn.firstTimeAds = false;
        SoundInit.AudioBegin = false;
        EscapeScript.isRatus = false;
        SoundPoolInit.activity = null;
    }

    // Runs the splash's first frame, then loads the scene and runs its first frame.
    protected static void Begin(int scene)
    {
        Scenes.Start();
        if (scene != 0)
        {
            Load(scene);
        }
    }

    protected static void Load(int scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    protected string Printed
    {
        // Removing carriage returns lets assertions written with "\n" match the output on any
        // platform.
        get { return output.ToString().Replace("\r", ""); }
    }

    protected int Count(string line)
    {
        // Matches whole lines only, after trailing spaces are cut. For example, output "a\nab\na
        // \n" gives Count("a") = 2.
        return Printed.Split('\n').Count(l => l.TrimEnd() == line);
    }

    protected static GameObject Find(string name)
    {
        // First throws if no live object has the name, and returns the earliest one if several do.
        return Engine.Objects.First(o => o.name == name);
    }
}
