/*
 * Checks the level summary's coin payouts, stage progress and next-scene choice, and the buttons
 * that leave it. Each test seeds PlayerPrefs through Summary, builds the summary and then runs a
 * frame or clicks a button. Summary stores the current stage, the level just played, the stage
 * score, a target of 500 and 100 coins, and every expected value below is derived from these.
 * Scenes the buttons load are read from Engine.LevelsAsked.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The level summary (ShowLevelSummary) and its buttons (RedirectTOLevel, RedirectTOLevelIncomplete,
// Save_n_Exit, Giveup_n_Exit), and the final score (ShowFinalScore).
public class LevelSummaryTests : GameTest
{
    static TextMesh Text(string name) { return new GameObject(name).AddComponent<TextMesh>(); }

    /// <summary>
    /// Every button sits on y 0, so the tests click at (x, 0, 0).
    /// </summary>
    static T Button<T>(string name, float x) where T : Component
    {
        return Clickable<T>(name, new Vector3(x, 0, 0));
    }

    // The summary screen after a level of this stage, with Coins 100 and a target of 500.
    static ShowLevelSummary Summary(string stage, int level, int score)
    {
        PlayerPrefs.SetString("CurrentScene", stage);
        // The stage name also serves as the key that holds its level number.
        PlayerPrefs.SetInt(stage, level);
        PlayerPrefs.SetInt("StageScore", score);
        PlayerPrefs.SetInt("TargetScore", 500);
        PlayerPrefs.SetInt("Coins", 100);
        MainCamera(new Vector3(0, 0, -10));
        var s = new GameObject("Summary").AddComponent<ShowLevelSummary>();
        s.levelGoal = Text("Goal"); s.pointsEarned = Text("Points"); s.beatPoints = Text("Beat");
        return s;
    }

    static RedirectTOLevel Next(ShowLevelSummary s)
    {
        // At x 2, the place the later clicks at (2, 0, 0) hit.
        var next = Button<RedirectTOLevel>("Next", 2);
        next.lvlSummaryScript = s;
        return next;
    }

    [Fact]
    public void AWonLevelShowsItsSummaryAndNextLoadsTheStore()
    {
        var s = Summary("maui", 3, 600);
        Next(s);
        Engine.Frame();
        // One frame fills the points text with the stage score.
        Assert.Equal("600", s.pointsEarned.text);
        Engine.Click(new Vector3(2, 0, 0));
        // A won level 3 loads the store for the next level, 4.
        Assert.Equal("maui_store 4", Engine.LevelsAsked.Single());
    }

    [Fact]
    public void WinPaysCoinsAndMovesOnAndLevelSixCompletesTheRegion()
    {
        PlayerPrefs.SetInt("maui_total", 1000);
        var s = Summary("maui", 3, 600);
        Engine.Frame();
        // Winning 600 against 500 pays 60 coins (100 becomes 160), advances maui to level 4, adds
        // 600 to maui_total (1000 becomes 1600) and shows 600 - 500 = 100 points.
        Assert.Equal(160, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(4, PlayerPrefs.GetInt("maui"));
        Assert.Equal(1600, PlayerPrefs.GetInt("maui_total"));
        Assert.Equal("maui_store 4", s.nextLevelToLoad);
        Assert.Equal("100 Points", s.beatPoints.text);

        Engine.Reset();
        PlayerPrefs.SetInt("maui_total", 1000);
        PlayerPrefs.SetInt("maui_score", 1200);
        // Winning level 6 ends the region: honolulu is set to 1, maui goes back to 1, maui_score
        // takes the 1600 total in place of 1200, and maui_total is cleared.
        s = Summary("maui", 6, 600);
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("honolulu"));
        Assert.Equal(1, PlayerPrefs.GetInt("maui"));
        Assert.Equal("stage_final_complete", s.nextLevelToLoad);
        Assert.Equal(1600, PlayerPrefs.GetInt("maui_score"));
        Assert.Equal(0, PlayerPrefs.GetInt("maui_total"));
    }

    [Fact]
    public void LosePaysLessAndKeepsTheLevel()
    {
        var s = Summary("sydney", 2, 300);
        Engine.Frame();
        // Losing 300 to 500 pays 24 coins (100 becomes 124), keeps the level at 2 and shows the
        // 200 points still missing.
        Assert.Equal(124, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("sydney"));
        Assert.Equal("200 Points", s.beatPoints.text);
    }

    [Fact]
    public void NextResetsTheScoresAndSaveOrGiveUpExitToTheRegions()
    {
        // Next clears both the stage score and the target for the coming level.
        Next(Summary("maui", 3, 600));
        Engine.Click(new Vector3(2, 0, 0));
        Assert.Equal(0, PlayerPrefs.GetInt("StageScore"));
        Assert.Equal(0, PlayerPrefs.GetInt("TargetScore"));
        Assert.Equal(4, PlayerPrefs.GetInt("maui"));
        Assert.Equal("maui_store 4", Engine.LevelsAsked.Last());

        // Save exits to the region select and leaves a lost level 2 at 2.
        var next = Next(Summary("maui", 2, 300));
        Button<Save_n_Exit>("Save", -2).nextBtnScript = next;
        Engine.Click(new Vector3(-2, 0, 0));
        Assert.Equal(2, PlayerPrefs.GetInt("maui"));
        Assert.Equal("select_stage_ori", Engine.LevelsAsked.Last());

        // Giving up at level 4 with a total of 900 drops the stage back to level 1 and clears the
        // total.
        PlayerPrefs.SetInt("maui_total", 900);
        next = Next(Summary("maui", 4, 300));
        Button<Giveup_n_Exit>("Give up", -2).nextBtnScript = next;
        Engine.Click(new Vector3(-2, 0, 0));
        Assert.Equal(1, PlayerPrefs.GetInt("maui"));
        Assert.Equal(0, PlayerPrefs.GetInt("maui_total"));
        Assert.Equal("select_stage_ori", Engine.LevelsAsked.Last());
    }

    [Fact]
    public void RetryCostsALifeAndLoadsTheStore()
    {
        // The retry test runs in the stage_summary_incomplete scene, which is loaded and given a
        // frame before the prefs are set.
        Application.LoadLevel("stage_summary_incomplete");
        Engine.Frame();
        PlayerPrefs.SetInt("Lives", 3);
        Summary("sydney", 2, 300);
        Button<RedirectTOLevelIncomplete>("Retry", 2);
        // Retry takes one life (3 becomes 2) and loads the store for the same level, 2.
        Engine.Click(new Vector3(2, 0, 0));
        Assert.Equal(2, PlayerPrefs.GetInt("Lives"));
        Assert.Equal("sydney_store 2", Engine.LevelsAsked.Last());
    }

    [Fact]
    public void FinalScoreShowsTheRegionAndItsBest()
    {
        PlayerPrefs.SetString("CurrentScene", "maui");
        PlayerPrefs.SetInt("maui_score", 1600);
        var score = Text("Score");
        // The region text is looked up by the name "Region"; the test expects the stage name
        // capitalised and the stage's stored score.
        score.gameObject.AddComponent<ShowFinalScore>().levelName = Text("Region");
        Engine.Frame();
        Assert.Equal("Maui", GameObject.Find("Region").GetComponent<TextMesh>().text);
        Assert.Equal("1600 points!", score.text);
    }
}
