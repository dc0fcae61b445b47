/*
 * Plays each job of the game through the engine's input calls, then checks object state and the
 * lines written. Each test starts with Game.Load, which clears Engine.Output, builds the scene
 * from the player's table and runs its first frame; Engine.Run then advances 0.02 s frames, so
 * Run(1) is 50 frames. The engine's lists and GameManager.Instance are static and outlive a test,
 * so tests set the GameManager fields they rely on before loading. Blank sprites start enabled,
 * which is why several tests turn a sprite off before expecting a script to turn it on. The
 * helpers at the end chain lever clicks and waits into scene runs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>One test for each job of DESIGN.md, through the game's own scripts.</summary>
public class JobTests
{
    [Fact]
    public void TitleDropsTheLogoSwingsAndBlinksBothCharacters()
    {
        Load("Main");
        Engine.Run(1);
        // xUnit rounds both values to three decimals, so after 50 frames the logo's y must be 2.45
        // at that precision.
        Assert.Equal(2.45f, Position("name").y, 3);
        // 64 more frames: the logo and both buttons should have swung to a negative z, with the
        // closed eyes still off until 100 frames later.
        Engine.Run(1.28f);
        Assert.True(Get("name").transform.localEulerAngles.z < 0);
        Assert.True(Get("rateUs").transform.localEulerAngles.z < 0);
        Assert.True(Get("moreGames").transform.localEulerAngles.z < 0);
        Assert.False(Sprite("close_eyes").enabled);
        Assert.False(Sprite("close_eyes1").enabled);
        Engine.Run(2);
        Assert.True(Sprite("close_eyes").enabled);
        Assert.True(Sprite("close_eyes1").enabled);
    }

    [Fact]
    public void PlayKeepsTheMusicAndOpensScene1ThroughTheLoadingScreen()
    {
        Load("Main");
        // Last, because the kept music object can survive from an earlier test; the newest one is
        // the one this load built.
        var music = Engine.objects.Last(o => o.name == "bgSound");
        Assert.True(Engine.Press("btnPlayF"));
        // The button's load stays pending until the next frame applies it, so one Frame reaches
        // the loading screen.
        Engine.Frame();
        Assert.Equal("LoadingScene", Engine.Scene);
        Engine.Run(6);
        Assert.Equal("Scene1", Engine.Scene);
        Assert.Contains(music, Engine.objects);
    }

    [Fact]
    public void StoreLinksOpenTwoStorePages()
    {
        Load("Main");
        Engine.Press("rateUs");
        Engine.Press("moreFun");
        var opened = Engine.Output.Where(line => line.StartsWith("open https://play.google.com/store/apps/details?id=")).ToList();
        // Output was cleared by Load, so the two presses alone must give two different addresses.
        Assert.Equal(2, opened.Distinct().Count());
    }

    [Fact]
    public void LoadingScreenFillsShowsOneInterstitialAndOpensTheTarget()
    {
        // A static value set before the load; with 5, the loading screen should end in Scene5.
        LoadingScene.SceneNumber = 5;
        Load("LoadingScene");
        Engine.Run(2.5f);
        Assert.Equal(0.5f, Get("LoadingBar").GetComponent<UnityEngine.UI.Image>().fillAmount, 2);
        Assert.Equal("50", Get("percentageText").GetComponent<UnityEngine.UI.Text>().text);
        Engine.Run(3);
        // Assert.Single with a value demands exactly one interstitial line in the whole output.
        Assert.Single(Engine.Output, "ad: interstitial");
        Assert.Equal("Scene5", Engine.Scene);
    }

    [Fact]
    public void BackgroundMusicSurvivesSceneLoads()
    {
        Load("Main");
        var music = Engine.objects.Last(o => o.name == "bgSound");
        Load("Scene1");
        Load("Scene8");
        Assert.Contains(music, Engine.objects);
    }

    [Theory]
    [InlineData("Scene1")]
    [InlineData("Scene2")]
    [InlineData("Scene3")]
    [InlineData("Scene4")]
    [InlineData("Scene6")]
    [InlineData("Scene7")]
    [InlineData("Washing")]
    public void FarmScenesDriftTheCloudInALoopAndResetTheCounter(string scene)
    {
        // GameManager.Instance outlives loads, so the counter is set to 7 first and must read 0
        // after the scene's start.
        GameManager.Instance.button_count = 7;
        Load(scene);
        var xs = new List<float>();
        for (int i = 0; i < 50; i++)
        {
            Engine.Frame();
            xs.Add(Position("cloud").x);
        }
        // Zipping the list with itself shifted by one gives 49 steps from 50 positions; steps of
        // both signs mean the cloud turned back at least once.
        var steps = xs.Zip(xs.Skip(1), (a, b) => b - a).ToList();
        Assert.Contains(steps, step => step > 0);
        Assert.Contains(steps, step => step < 0);
        Assert.Equal(0, GameManager.Instance.button_count);
    }

    [Fact]
    public void Sub1TurnsItsWheelsAndSub5ShowsTheBannerAndResetsTheHarvest()
    {
        Load("Scene2");
        Engine.Run(0.2f);
        Assert.True(Get("front-wheel1").transform.localEulerAngles.z < 0);
        Assert.True(Get("w33").transform.localEulerAngles.z < 0);
        // Set before loading Scene7; that load's single frame must restore p1, zero wheatCount1
        // and show the bottom banner.
        GameManager.Instance.p1 = false;
        GameManager.Instance.wheatCount1 = 2;
        Load("Scene7");
        Assert.Contains("ad: banner BOTTOM_CENTER", Engine.Output);
        Assert.True(GameManager.Instance.p1);
        Assert.Equal(0, GameManager.Instance.wheatCount1);
    }

    [Fact]
    public void Scene5CyclesItsLightsAndLeadsToScene6()
    {
        Load("Scene5");
        bool[] Lights() => new[] { Sprite("light1").enabled, Sprite("light2").enabled, Sprite("light3").enabled };
        // Turned off to begin with one light on; each 25 frames should then move the light on by
        // one, wrapping from light3 to light1.
        Sprite("light2").enabled = false;
        Assert.Equal(new[] { true, false, false }, Lights());
        Engine.Run(0.5f);
        Assert.Equal(new[] { false, true, false }, Lights());
        Engine.Run(0.5f);
        Assert.Equal(new[] { false, false, true }, Lights());
        Engine.Run(0.5f);
        Assert.Equal(new[] { true, false, false }, Lights());
        Engine.Press("btn5F");
        Engine.Run(6);
        Assert.Equal("Scene6", Engine.Scene);
    }

    [Fact]
    public void DraggedItemsFollowThePointerAndSnapBack()
    {
        Load("Washing");
        var instrument = Get("instrument");
        var seen = new Vector3();
        // Records where the instrument is when its Drag script raises the move event, proving it
        // reached the bowl mid-drag before snapping back to its built position at the origin.
        instrument.GetComponent<Drag>().ActionMoveEvent += () => seen = instrument.transform.position;
        Get("bowl").transform.position = new Vector3(2, 1, 0);
        Engine.Drag("instrument", "bowl");
        // Vector3 declares no Equals, so the struct's default equality compares x, y and z
        // exactly.
        Assert.Equal(new Vector3(2, 1, 0), seen);
        Assert.Equal(new Vector3(0, 0, 0), Position("instrument"));
        Assert.Contains("sound rubing", Engine.Output);

        GameManager.Instance.p1 = false;
        Engine.Drag("sheaf1", "instrument");
        Assert.True(GameManager.Instance.p1);
        Assert.Contains("sound click", Engine.Output);

        Load("Scene2");
        var plough = Get("ploughing2");
        plough.GetComponent<DragTest>().ActionMoveEvent += () => seen = plough.transform.position;
        Get("mud3").transform.position = new Vector3(-1, 3, 0);
        Engine.Drag("ploughing2", "mud3");
        Assert.Equal(new Vector3(-1, 3, 0), seen);
        Assert.Equal(new Vector3(0, 0, 0), Position("ploughing2"));

        Load("Scene11");
        Engine.Drag("bag3", "wall1");
        Assert.Contains("sound click", Engine.Output);
    }

    [Fact]
    public void FieldToolsWorkByContact()
    {
        Load("Scene2");
        Sprite("mud1").enabled = false;
        Engine.Touch("ploughing1", "mud1");
        Engine.Run(0.1f);
        Assert.True(Sprite("mud1").enabled);
        Assert.Contains("particles HitHit1", Engine.Output);
        Engine.Touch("back1", "mud1");
        // The back tool hides mud1 after a delay: still on after 53 frames, off by 56, so the
        // delay lies between 1.06 s and 1.12 s.
        Engine.Run(1.06f);
        Assert.True(Sprite("mud1").enabled);
        Engine.Run(0.06f);
        Assert.False(Sprite("mud1").enabled);

        Load("Scene3");
        Sprite("mud2").enabled = false;
        Engine.Touch("char2", "mud2");
        Engine.Run(0.1f);
        Assert.True(Sprite("mud2").enabled);

        Load("Scene4");
        Engine.Touch("waterCar1", "plant1");
        Engine.Run(1);
        Assert.Equal(1.2f, Get("plant1").transform.localScale.y, 3);

        Load("Scene6");
        Engine.Touch("Spraychar3", "insects3");
        Engine.Run(0.1f);
        Assert.False(Sprite("insects3").enabled);

        Load("Scene7");
        Sprite("wheat-bundul1").enabled = false;
        Engine.Touch("WheatChar1", "crop1");
        Engine.Run(0.1f);
        Assert.False(Get("WheatChar1").GetComponent<Animator>().enabled);
        Assert.True(Sprite("wheat-bundul1").enabled);
        Assert.False(Sprite("crop1").enabled);
    }

    [Fact]
    public void TheBowlSeparatesFourItemsAndTheFourthEndsTheStep()
    {
        Load("Washing");
        // The count is reset because it outlives earlier tests; off and wheat5 (3) start disabled
        // so that the end of the step can be seen enabling them.
        GameManager.Instance.wheatCount = 0;
        Collider("off").enabled = false;
        Sprite("wheat5 (3)").enabled = false;
        for (int i = 1; i <= 4; i++) Engine.Drag("sheaf" + i, "bowl");
        Engine.Run(1);
        // Null is meaningful because a missing script, unlike an engine component, is not made
        // blank, so sheaf1's Drag script must have been removed.
        Assert.Null(Get("sheaf1").GetComponent<Drag>());
        Assert.Equal(3, Sprite("sheaf4").sortingOrder);
        Engine.Run(11);
        Assert.Equal(4, GameManager.Instance.wheatCount);
        Assert.True(Sprite("wheat5 (3)").enabled);
        Assert.False(Sprite("wheatFresh").enabled);
        Assert.True(Collider("off").enabled);
    }

    [Fact]
    public void TheStopperStopsTheBeltAndArmsTheLever()
    {
        Load("Scene8");
        Collider("leverOn").enabled = false;
        Engine.Click("leverOff");
        Engine.Run(0.5f);
        Engine.Touch("Cocunut1", "stoper11");
        Engine.Run(0.1f);
        // After the stopper's contact, the belt line must hold still: its position is read and
        // then compared 25 frames later.
        var stopped = Position("line");
        Engine.Run(0.5f);
        Assert.Equal(stopped, Position("line"));
        Assert.True(Collider("leverOn").enabled);
        Assert.True(Sprite("hand1").enabled);

        Load("Scene9");
        Collider("leverOn").enabled = false;
        Sprite("hand11").enabled = false;
        Engine.Touch("bag1", "stoper11");
        Engine.Run(0.1f);
        Assert.True(Collider("leverOn").enabled);
        Assert.True(Sprite("hand11").enabled);
    }

    [Fact]
    public void FiveBagsLoadTheTruckInOrderAndTheLastDrivesItOff()
    {
        Load("Scene11");
        Engine.Run(1);
        Engine.Drag("bag1", "collider11");
        Engine.Run(1.2f);
        Assert.Same(Get("truck").transform, Get("bag1").transform.parent);
        // bag1 must now be a child of the truck at that local position, with bag2 moved up to x
        // -3.7.
        Assert.Equal(new Vector3(0.84f, 1.27f, 0), Get("bag1").transform.localPosition);
        Assert.Equal(-3.7f, Position("bag2").x, 3);
        for (int i = 2; i <= 5; i++)
        {
            Engine.Drag("bag" + i, "collider11");
            Engine.Run(1);
        }
        Engine.Run(5);
        Assert.Equal(9.26f, Position("truck").x, 3);
        // Parenting is translation-only, so bag1 rides at the truck's x plus its own local 0.84.
        Assert.Equal(9.26f + 0.84f, Position("bag1").x, 3);
        Assert.Equal(-2.23f, Position("Button11").y, 3);
    }

    [Fact]
    public void Scene8RunsTheBeltGatesAndBalloonsAndDropsButton8OnTheThirdRun()
    {
        Load("Scene8");
        Assert.Contains("ad: banner BOTTOM_CENTER", Engine.Output);
        Scene8Run();
        Assert.Contains("sound belt", Engine.Output);
        Assert.Contains("sound belt stopped", Engine.Output);
        Assert.Contains("particles powder1", Engine.Output);
        Assert.Contains("particles powder2", Engine.Output);
        Assert.Equal(1f, Get("balloons").transform.localScale.y, 3);
        Assert.Equal(1f, Get("balloons2").transform.localScale.y, 3);
        Assert.Equal(0f, Get("wall11").transform.localEulerAngles.z, 3);
        DropsOnTheThirdRunOnly(Scene8Run, "Button8", -2.23f);
        EscapeAndNextLeadTo("Scene7", "Scene8", "btn8F", "Scene9");
    }

    /// <summary>Two more runs after the first: only the third drops the button.</summary>
    static void DropsOnTheThirdRunOnly(System.Action run, string button, float y)
    {
        run();
        // Exactly 0, the built position, after the second run; the given y is required only after
        // the third.
        Assert.Equal(0f, Position(button).y);
        run();
        Assert.Equal(y, Position(button).y, 3);
    }

    static void EscapeAndNextLeadTo(string back, string scene, string next, string after)
    {
        Engine.Key(KeyCode.Escape);
        // A key's scene load applies only at the next frame, hence the extra Frame.
        Engine.Frame();
        Assert.Equal(back, Engine.Scene);
        // Reloaded so that the forward button starts fresh; 300 frames cover the loading screen.
        Load(scene);
        Engine.Press(next);
        Engine.Run(6);
        Assert.Equal(after, Engine.Scene);
    }

    /// <summary>Lever on, the item reaches the stopper, lever off.</summary>
    static void RunTheBeltToTheStopper(string item)
    {
        Engine.Click("leverOff");
        Engine.Touch(item, "stoper11");
        // The stopper gets 10 frames to act before the lever is clicked back.
        Engine.Run(0.2f);
        Engine.Click("leverOn");
    }

    /// <summary>Lever on, belt to the stopper, lever off, both gates open, then both closed.</summary>
    static void Scene8Run()
    {
        RunTheBeltToTheStopper("Cocunut1");
        Engine.Click("wall11");
        Engine.Click("wall22");
        Engine.Run(6);
        Engine.Click("wall11");
        Engine.Click("wall22");
        Engine.Run(2);
    }

    [Fact]
    public void Scene9SealsBothBagsRearmsTheLeverAndDropsButton9OnTheThirdRun()
    {
        Load("Scene9");
        Scene9Run();
        Assert.Equal(1.22f, Get("seal1").transform.localScale.x, 3);
        Assert.Equal(1.22f, Get("seal2").transform.localScale.x, 3);
        Assert.True(Collider("leverOff").enabled);
        DropsOnTheThirdRunOnly(Scene9Run, "Button9", -2.23f);
        EscapeAndNextLeadTo("Scene8", "Scene9", "btn9F", "Scene10");
    }

    static void Scene9Run()
    {
        RunTheBeltToTheStopper("bag1");
        Engine.Click("On11");
        // On11 runs for 700 frames before Off11.
        Engine.Run(14);
        Engine.Click("Off11");
        Engine.Run(0.2f);
    }

    [Fact]
    public void Scene10LocksTheLeverUntilBothMachinesAreOffAndDropsButton10OnTheThirdRun()
    {
        Load("Scene10");
        Scene10Run();
        Assert.True(Collider("leverOff").enabled);
        DropsOnTheThirdRunOnly(Scene10Run, "Button10", -2.23f);
        EscapeAndNextLeadTo("Scene9", "Scene10", "btn10F", "Scene11");
    }

    static void Scene10Run()
    {
        RunTheBeltToTheStopper("Cocunut1");
        Engine.Click("On11");
        Engine.Run(0.2f);
        Engine.Click("On22");
        Engine.Run(5);
        Assert.True(Sprite("logo").enabled);
        Assert.True(Sprite("logo2").enabled);
        Engine.Click("Off11");
        Engine.Run(1.1f);
        // With only Off11 clicked, the lever stays locked; it opens once Off22 has had its 1.1 s.
        Assert.False(Collider("leverOff").enabled);
        Engine.Click("Off22");
        Engine.Run(1.1f);
    }

    [Fact]
    public void Scene11FeedsGrindsAndEmptiesAndDropsButton11OnTheThirdRound()
    {
        Load("Scene11");
        Assert.Contains("ad: banner BOTTOM_CENTER", Engine.Output);
        Scene11Round();
        // After one round the powder particles have played, the powder is emptied to y scale 0 and
        // the counter reads 1.
        Assert.Contains("particles powder2", Engine.Output);
        Assert.Equal(0f, Get("powder").transform.localScale.y, 3);
        Assert.Equal(1, GameManager.Instance.countForNextScene);
        // Button11 ends at y 0.83 rather than -2.23.
        DropsOnTheThirdRunOnly(Scene11Round, "Button11", 0.83f);
        Engine.Press("btn11F");
        Engine.Run(6);
        Assert.Equal("Scene12", Engine.Scene);
    }

    /// <summary>Feed with lever 1, grind with On and Off, empty with lever 2 and put it back.</summary>
    static void Scene11Round()
    {
        Engine.Click("wall1");
        Engine.Run(5.3f);
        Engine.Click("wall1");
        Engine.Run(1.1f);
        Engine.Click("btnOn1");
        Engine.Run(12);
        Assert.Equal(1.2f, Get("powder").transform.localScale.y, 3);
        Engine.Click("btnOff1");
        Engine.Run(1.1f);
        Engine.Click("wall2");
        Engine.Run(8.1f);
        Engine.Click("wall2");
        Engine.Run(2.2f);
    }

    [Fact]
    public void Scene12DrivesTheTruckOffDropsButton12AndLeadsBackToTheTitle()
    {
        Load("Scene12");
        // After 120 frames the truck has reached x 9.26 while Button12 is still exactly at 0; 135
        // more frames bring it to -2.23.
        Engine.Run(2.4f);
        Assert.Equal(9.26f, Position("truck").x, 3);
        Assert.Equal(0f, Position("Button12").y);
        Engine.Run(2.7f);
        Assert.Equal(-2.23f, Position("Button12").y, 3);
        Engine.Press("btn12F");
        // The banner is hidden at the press itself, before any frame runs.
        Assert.Contains("ad: banner hidden", Engine.Output);
        Engine.Run(6);
        Assert.Equal("Main", Engine.Scene);
    }
}
