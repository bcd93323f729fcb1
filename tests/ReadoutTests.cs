/*
 * Tests the numeric read-outs. Digit displays are arrays of renderers, and Shown reads each one's
 * active state and texture name. Text displays are checked after a single frame. Numbers holds ten
 * textures named by their digit, so a shown texture's name is the digit itself. The last test
 * loads a level after five seconds to show that the timers count from that load.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// Read-outs of coins, dynamites, lives, timers and FPS.
public class ReadoutTests : GameTest
{
    static readonly Texture2D[] Numbers = Enumerable.Range(0, 10).Select(i => new Texture2D(1, 1) { name = "" + i }).ToArray();

    static Transform[] Digits(int count)
    {
        return Enumerable.Range(0, count).Select(i => { var d = new GameObject("digit"); d.AddComponent<Renderer>(); return d.transform; }).ToArray();
    }

    /// <summary>
    /// A hidden digit reads "-", so 500 on four places reads 5, 0, 0, -.
    /// </summary>
    static string Shown(Transform digit) { return digit.gameObject.activeSelf ? digit.renderer.material.mainTexture.name : "-"; }

    static PlayerCoinsAndDynamites Hud()
    {
        var hud = new GameObject("hud").AddComponent<PlayerCoinsAndDynamites>();
        hud.coinsNo = Digits(4);
        hud.dynamitesNo = Digits(2);
        hud.numberTextures = Numbers;
        return hud;
    }

    [Fact]
    public void TheFirstRunCoinsAndDynamitesShowOnTheHud()
    {
        // CreatePlayerScoreVariables seeds the first-run prefs; after two frames the HUD shows 500
        // coins and 10 dynamites.
        new GameObject("prefs").AddComponent<CreatePlayerScoreVariables>();
        var hud = Hud();
        Engine.Frames(2);
        Assert.Equal(new[] { "5", "0", "0", "-" }, hud.coinsNo.Select(Shown));
        Assert.Equal(new[] { "1", "0" }, hud.dynamitesNo.Select(Shown));
    }

    [Fact]
    public void CoinsAndDynamitesShowAsDigitTextures()
    {
        PlayerPrefs.SetInt("Coins", 1234);
        PlayerPrefs.SetInt("Dynamites", 7);
        var hud = Hud();
        Engine.Frame();
        // Digits fill from the left, so 7 dynamites leaves the second place hidden.
        Assert.Equal(new[] { "1", "2", "3", "4" }, hud.coinsNo.Select(Shown));
        Assert.Equal(new[] { "7", "-" }, hud.dynamitesNo.Select(Shown));
    }

    [Fact]
    public void TextReadoutsShowThePrefs()
    {
        PlayerPrefs.SetInt("Coins", 250);
        PlayerPrefs.SetInt("Dynamites", 3);
        PlayerPrefs.SetInt("Lives", 7);
        var store = new GameObject("store").AddComponent<ShowStoreCoinsAndDynamites>();
        store.coinsText = new GameObject("coins").AddComponent<TextMesh>();
        store.dynamitesText = new GameObject("dynamites").AddComponent<TextMesh>();
        // Local helpers put each script on an object named after it, together with the text
        // component the test reads.
        GUIText Text<T>() where T : Component { var go = new GameObject(typeof(T).Name); go.AddComponent<T>(); return go.AddComponent<GUIText>(); }
        TextMesh Mesh<T>() where T : Component { var go = new GameObject(typeof(T).Name); go.AddComponent<T>(); return go.AddComponent<TextMesh>(); }
        GUIText coins = Text<PlayerCoins>(), dynamites = Text<PlayerDynamites>();
        TextMesh lives = Mesh<ShowLivesOnPackScreen>(), packCoins = Mesh<ShowCoinsOnPackScreen>();
        Engine.Frame();
        Assert.Equal(new[] { "250", "3", "250", "3", "7 Lives", "250" },
            new[] { store.coinsText.text, store.dynamitesText.text, coins.text, dynamites.text, lives.text, packCoins.text });
    }

    [Fact]
    public void TimersCountDownAndFpsShowsTheRate()
    {
        // The timers count from their level's load, not from the game's start.
        Engine.RunSeconds(5);
        Application.LoadLevel("level_1");
        Engine.Frame();
        var time0 = new GameObject("time0").AddComponent<Time0>();
        time0.numberTextures = Numbers;
        time0.waitTime = 1;
        var time1 = new GameObject("time1").AddComponent<Time1>();
        time1.numberTextures = Numbers;
        time1.waitTime = 1;
        time1.sec0 = Digits(1)[0];
        time1.sec1 = Digits(1)[0];
        var timer = new GameObject("timer");
        timer.AddComponent<GUIText>();
        timer.AddComponent<Timer>();
        var fps = new GameObject("fps").AddComponent<GUIText>();
        fps.gameObject.AddComponent<FPS>();

        // FPS is still empty at 0.4 s and reads 50.00 at 0.6 s, matching 0.02-second frames.
        Engine.RunSeconds(0.4f);
        Assert.Equal("", fps.text);
        // At 0.4 s the two GUI digits show 6 and 0, and Time1's second digit shows 6.
        Assert.Equal(new[] { "6", "0" }, Engine.Gui.Select(g => g.image.name));
        Assert.Equal("6", Shown(time1.sec1));
        Engine.RunSeconds(0.2f);
        Assert.Equal("50.00", fps.text);
        foreach (var left in new[] { 9, 6 })
        {
            // At 3 s and 6 s; Time0 and Time1 start 1 s late, so they show 1 s more than the Timer.
            Engine.RunSeconds(12 - left - Time.timeSinceLevelLoad);
            Assert.Equal("0" + (left - 1), timer.guiText.text);
            Assert.Equal(new[] { "0", "" + left }, Engine.Gui.Select(g => g.image.name));
            Assert.Equal(new[] { "" + left, "0" }, new[] { Shown(time1.sec0), Shown(time1.sec1) });
        }
    }
}
