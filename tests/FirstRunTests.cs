/*
 * Runs CreatePlayerScoreVariables on empty prefs and checks the starting values it writes, then
 * runs it again after a reset with FirstTime already 1 and a changed coin count, which it leaves
 * alone.
 */
using StandIn;
using UnityEngine;
using Xunit;

// The first run sets up the player's prefs (CreatePlayerScoreVariables).
public class FirstRunTests : GameTest
{
    [Fact]
    public void FirstStartSetsUpThePrefsAndALaterStartKeepsTheCoins()
    {
        new GameObject("prefs").AddComponent<CreatePlayerScoreVariables>();
        Engine.Frame();
        Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(50, PlayerPrefs.GetInt("Lives"));
        Assert.Equal(10, PlayerPrefs.GetInt("Dynamites"));
        Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
        Assert.Equal(1, PlayerPrefs.GetInt("austrelian_outback"));
        Assert.Equal(1, PlayerPrefs.GetInt("PlaySfxAudio"));
        Assert.Equal(1, PlayerPrefs.GetInt("PlayBgAudio"));

        // Reset empties the prefs, so FirstTime and Coins are set by hand as a later start would
        // have them.
        Engine.Reset();
        PlayerPrefs.SetInt("Coins", 120);
        PlayerPrefs.SetInt("FirstTime", 1);
        new GameObject("prefs").AddComponent<CreatePlayerScoreVariables>();
        Engine.Frame();
        Assert.Equal(120, PlayerPrefs.GetInt("Coins"));
    }
}
