/*
 * Drives whole claw-mining rounds: each test places items, builds the level and fires the claw
 * through Fire, then steps the engine until the item is destroyed or released and checks the score
 * in the StageScore pref. Upgrades are switched on by setting prefs such as steel_cable or
 * rock_polish before the claw fires.
 */
using StandIn;
using UnityEngine;
using Xunit;

// Claw mining. The cannon swings, a click on the ground fires the claw, it grabs what it touches and reels
// it up; the item's mass is scored, and heavy items need the steel cable.
public class ClawMiningTests : GameTest
{
    /// <summary>
    /// Builds the level after the test has placed its items, so they are already in the claw's path
    /// when it fires.
    /// </summary>
    static Level Fire()
    {
        var level = Level.Build();
        level.FireClaw();
        return level;
    }

    [Fact]
    public void TheClawGrabsTheNuggetAndBringsItUp()
    {
        var nugget = Level.Item("gold_nugget", new Vector3(0, -5, 0), 50);
        var level = Fire();
        Assert.True(Engine.RunUntil(() => nugget == null, 10));

        Assert.Equal(50, PlayerPrefs.GetInt("StageScore"));
        Assert.Equal(50, level.claw.totalScore);
        Assert.Equal("50", GameObject.Find("score_pop_up(Clone)").GetComponent<TextMesh>().text);
    }

    // A level's Dynamites button; a level may have none.
    static void DynamitesButton()
    {
        var button = new GameObject("Dynamites") { tag = "Power Up" };
        button.AddComponent<Throwdynamite>();
    }

    [Fact]
    public void AHeavyRockIsLetGoWithoutTheSteelCableAndHauledUpWithIt()
    {
        var rock = Level.Item("big_rock", new Vector3(0, -5, 0), 100, drag: 135);
        var level = Fire();
        Assert.True(Engine.RunUntil(() => level.claw.item, 10));
        float grabbed = Time.time;
        Assert.True(Engine.RunUntil(() => rock.transform.parent == null, 5));
        // Without the steel cable the rock stays on the claw for about two seconds before it drops
        // and the claw returns empty.
        Assert.InRange(Time.time - grabbed, 1.9f, 2.2f);
        Assert.True(Engine.RunUntil(() => !level.rope.returningClaw, 10));
        Assert.True(rock);
        Assert.True(rock.transform.position == new Vector3(0, -5, 0));
        Assert.Equal(0, PlayerPrefs.GetInt("StageScore"));

        // Reset clears the prefs, so the steel cable is set again for the second round only.
        Engine.Reset();
        PlayerPrefs.SetInt("steel_cable", 1);
        DynamitesButton();
        rock = Level.Item("big_rock", new Vector3(0, -5, 0), 100, drag: 135);
        Fire();
        Assert.True(Engine.RunUntil(() => rock == null, 20));
        Assert.Equal(100, PlayerPrefs.GetInt("StageScore"));
    }

    [Fact]
    public void PolishedRocksScoreTenTimesTheirMass()
    {
        // With the polish pref a rock of mass 20 scores 200.
        PlayerPrefs.SetInt("rock_polish", 1);
        var rock = Level.Item("small_rock", new Vector3(0, -5, 0), 20);
        Fire();
        Assert.True(Engine.RunUntil(() => rock == null, 10));
        Assert.Equal(200, PlayerPrefs.GetInt("StageScore"));
    }
}
