/*
 * Drives scenes through the test engine and asserts on the active scene, the engine output and
 * GameManager fields. RuleTests covers scene routing from LoadingScene, single-use lever and bowl
 * input, tag filtering and the Scene8 gate states. iTweenTests covers the tween helper's timing,
 * looping, pausing, completion callbacks and replacement. Each test loads a scene before it
 * clicks, drags, touches or advances simulated time with Engine.Run, and Load, Get, Collider and
 * Position come from the static import of Game.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests
{
    /// <summary>
    /// Numbers 0 to 7 go to Main and Scene1 to Scene7, 8 goes to Washing, 9 to 13 go to Scene8 to
    /// Scene12, and 14 to LoadingScene itself. Only 1, 5, 8 and 11 expect an interstitial.
    /// </summary>
    [Theory]
    [InlineData(0, "Main", false)]
    [InlineData(1, "Scene1", true)]
    [InlineData(2, "Scene2", false)]
    [InlineData(3, "Scene3", false)]
    [InlineData(4, "Scene4", false)]
    [InlineData(5, "Scene5", true)]
    [InlineData(6, "Scene6", false)]
    [InlineData(7, "Scene7", false)]
    [InlineData(8, "Washing", true)]
    [InlineData(9, "Scene8", false)]
    [InlineData(10, "Scene9", false)]
    [InlineData(11, "Scene10", true)]
    [InlineData(12, "Scene11", false)]
    [InlineData(13, "Scene12", false)]
    [InlineData(14, "LoadingScene", false)]
    public void LoadingSceneMapsItsNumberToASceneAndShowsAnInterstitialForSomeTargets(int number, string scene, bool interstitial)
    {
        // The static number is set before Load so the loading scene already has it when it starts.
        // The 5.5 seconds of simulated time must cover its wait before the switch.
        LoadingScene.SceneNumber = number;
        Load("LoadingScene");
        Engine.Run(5.5f);
        Assert.Equal(scene, Engine.Scene);
        Assert.Equal(interstitial, Engine.Output.Contains("ad: interstitial"));
    }

    [Fact]
    public void ASecondPressOnADisabledLeverCountsNoSecondRun()
    {
        Load("Scene8");
        Engine.Click("leverOff");
        // The repeat click must leave nextScene at 1, and "sound belt" must appear exactly once in
        // the output.
        Engine.Click("leverOff");
        Assert.Equal(1, GameManager.Instance.nextScene);
        Assert.Single(Engine.Output, "sound belt");
    }

    [Fact]
    public void TheBowlTakesOneItemForEachPress()
    {
        Load("Washing");
        // Starting from 0 makes the count equal the number of accepted items.
        GameManager.Instance.wheatCount = 0;
        Engine.Drag("sheaf1", "bowl");
        // A touch without a drag must not count. After a second the count is still 1 and sheaf2
        // keeps its Drag component, so the later drag can raise the count to 2.
        Engine.Touch("sheaf2", "bowl");
        Engine.Run(1);
        Assert.Equal(1, GameManager.Instance.wheatCount);
        Assert.NotNull(Get("sheaf2").GetComponent<Drag>());
        Engine.Drag("sheaf2", "bowl");
        Engine.Run(1);
        Assert.Equal(2, GameManager.Instance.wheatCount);
    }

    [Fact]
    public void AToolTouchingTheWrongTagDoesNothing()
    {
        Load("Scene2");
        // back2 is not the tag ploughing1 acts on, so "in" is logged but "in1" is not.
        Engine.Touch("ploughing1", "back2");
        Engine.Run(0.2f);
        Assert.Contains("in", Engine.Output);
        Assert.DoesNotContain("in1", Engine.Output);
    }

    [Fact]
    public void Scene8GatesOpenOnZeroCloseOnOneAndIgnoreOtherStates()
    {
        Load("Scene8");
        // From state 0 a click sets state 1 and turns the gate to -90 on z within 2 seconds, while
        // wall22's collider stays on. wall11's own collider is back on once 7 seconds have passed
        // in total.
        Engine.Click("wall11");
        Assert.Equal(1, GameManager.Instance.wall11);
        Assert.True(Collider("wall22").enabled);
        Engine.Run(2);
        Assert.Equal(-90f, Get("wall11").transform.localEulerAngles.z, 3);
        Engine.Run(5);
        Assert.True(Collider("wall11").enabled);
        // From state 1 a click returns to state 0 and angle 0, and powder1 must not be playing.
        Engine.Click("wall11");
        Engine.Run(2);
        Assert.Equal(0, GameManager.Instance.wall11);
        Assert.Equal(0f, Get("wall11").transform.localEulerAngles.z, 3);
        Assert.False(Get("powder1").GetComponent<ParticleSystem>().isPlaying);

        // State 2 is neither 0 nor 1, so the click leaves wall22 at 0 degrees, though its collider
        // ends up off.
        GameManager.Instance.wall22 = 2;
        Engine.Click("wall22");
        Engine.Run(2);
        Assert.False(Collider("wall22").enabled);
        Assert.Equal(0f, Get("wall22").transform.localEulerAngles.z);
    }
}

/// <summary>The iTween replacement's rules.</summary>
public class iTweenTests
{
    [Fact]
    public void SpeedWinsOverTimeAndNeitherTakesOneSecond()
    {
        Load("Scene5");
        // A distance of 2 at speed 4 takes 0.5 s, so the time of 3 is ignored. "plain" has
        // neither, so it runs over 1 s and is half way, at 0.5, after 0.5 s.
        iTween.MoveTo(Get("fast"), iTween.Hash("x", 2f, "speed", 4f, "time", 3f));
        iTween.MoveTo(Get("plain"), iTween.Hash("y", 1f));
        Engine.Run(0.5f);
        Assert.Equal(2f, Position("fast").x, 3);
        Assert.Equal(0.5f, Position("plain").y, 1);
        Engine.Run(0.5f);
        Assert.Equal(1f, Position("plain").y, 3);
    }

    [Fact]
    public void LoopRestartsAndPingPongGoesBack()
    {
        Load("Scene5");
        iTween.MoveTo(Get("looped"), iTween.Hash("x", 1f, "time", 0.2f, "looptype", iTween.LoopType.loop));
        iTween.MoveTo(Get("swung"), iTween.Hash("x", 1f, "time", 0.2f, "looptype", iTween.LoopType.pingPong));
        Engine.Run(0.2f);
        Assert.True(Position("looped").x > 0.9f);
        Assert.True(Position("swung").x > 0.9f);
        // At 0.3 s the looped tween is 0.1 s into a new pass, near x 0.5, and the ping-pong one is
        // half way back.
        Engine.Run(0.1f);
        Assert.True(Position("looped").x < 0.6f);
        Assert.True(Position("swung").x is > 0.4f and < 0.7f);
        Engine.Run(0.3f);
        Assert.True(Position("swung").x > 0.3f);
    }

    [Fact]
    public void PauseHoldsAndResumeGoesOn()
    {
        Load("Scene5");
        iTween.MoveTo(Get("box"), iTween.Hash("x", 1f, "time", 1f));
        Engine.Run(0.5f);
        // The paused half second does not count toward the duration, so after Resume another 0.5 s
        // reaches x 1.
        iTween.Pause(Get("box"));
        Engine.Run(0.5f);
        Assert.Equal(0.5f, Position("box").x, 3);
        iTween.Resume(Get("box"));
        Engine.Run(0.5f);
        Assert.Equal(1f, Position("box").x, 3);
    }

    [Fact]
    public void OnCompleteCallsTheTargetOnlyWhenATweenWithoutLoopEnds()
    {
        Load("Scene8");
        Collider("wall11").enabled = false;
        // The looping tween never completes, so wallOff is not called within 1 s despite its 0.4 s
        // passes. The non-looping tween below, with no onCompleteTarget, completes between the 0.3
        // s and 0.5 s checks.
        iTween.ScaleTo(Get("box"), iTween.Hash("y", 2f, "time", 0.4f, "looptype", iTween.LoopType.loop, "onComplete", "wallOff", "onCompleteTarget", Get("leverOff")));
        Engine.Run(1);
        Assert.False(Collider("wall11").enabled);
        iTween.ScaleTo(Get("leverOn"), iTween.Hash("y", 2f, "time", 0.4f, "onComplete", "wallOff"));
        Engine.Run(0.3f);
        Assert.False(Collider("wall11").enabled);
        Engine.Run(0.2f);
        Assert.True(Collider("wall11").enabled);
    }

    [Fact]
    public void ANewTweenReplacesOnlyTheOneOfItsKind()
    {
        Load("Scene5");
        iTween.MoveTo(Get("box"), iTween.Hash("x", 2f, "time", 1f));
        iTween.ScaleTo(Get("box"), iTween.Hash("y", 3f, "time", 1f));
        Engine.Run(0.5f);
        // This MoveTo replaces only the earlier move, so x stays at 1, half of 2, while y reaches
        // 1. The ScaleTo goes on to 3.
        iTween.MoveTo(Get("box"), iTween.Hash("y", 1f, "time", 0.5f));
        Engine.Run(0.5f);
        Assert.Equal(1f, Position("box").x, 3);
        Assert.Equal(1f, Position("box").y, 3);
        Assert.Equal(3f, Get("box").transform.localScale.y, 3);
    }
}
