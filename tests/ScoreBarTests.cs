/*
 * Runs a built level until its timer ends and checks where it goes. With the target met, it loads
 * the complete summary directly and stores TargetScore. With the target missed, the camera fade
 * runs out first and then the incomplete summary is asked for. A last test checks that the
 * time_bonus pref extends the timer.
 */
using StandIn;
using UnityEngine;
using Xunit;

// The score bar and the level timer. When time runs out the level is won or lost against the target.
public class ScoreBarTests : GameTest
{
    [Fact]
    public void WithTheTargetMetTheLevelEndsComplete()
    {
        var level = Level.Build(targetScore: 50, startTime: 10);
        // One nugget worth exactly the target of 50, placed below the claw.
        var nugget = Level.Item("gold_nugget", new Vector3(0, -5, 0), 50);
        level.FireClaw();
        Assert.True(Engine.RunUntil(() => Application.loadedLevelName != "", 20));

        Assert.Equal("stage_summary_complete", Application.loadedLevelName);
        Assert.Equal(50, PlayerPrefs.GetInt("TargetScore"));
    }

    [Fact]
    public void WithTheTargetMissedTheCameraFadesOutToTheIncompleteSummary()
    {
        var level = Level.Build(targetScore: 100, startTime: 10);
        // Tagged so the test can count this object once the level ends.
        level.scoreBar.timeUp.tag = "TimeUp";
        Assert.True(Engine.RunUntil(() => level.fade.fadeOut, 20));
        Assert.Single(GameObject.FindGameObjectsWithTag("TimeUp"));
        // The fade has started, but the scene is not asked for until it finishes.
        Assert.Empty(Engine.LevelsAsked);
        Assert.True(Engine.RunUntil(() => Application.loadedLevelName != "", 3));

        Assert.True(level.fade.fadeTexture.color.a >= 1);
        Assert.Equal(new[] { "stage_summary_incomplete" }, Engine.LevelsAsked);
    }

    [Fact]
    public void TheTimeBonusAddsFifteenSecondsOnce()
    {
        PlayerPrefs.SetInt("time_bonus", 1);
        var level = Level.Build(startTime: 10);
        Engine.RunSeconds(5);

        Assert.Equal(24, level.scoreBar.timeRemaining);
        // The pref is cleared to 0 once used.
        Assert.Equal(0, PlayerPrefs.GetInt("time_bonus"));
    }
}
