/*
 * Tests the power-up store. Store seeds 100 coins, 3 dynamites and sound, then builds the fading
 * camera, the store girl's sprite sheet, the spend tracker, and two power-up bubbles that share
 * the girl's bubble tab and the coins display. A first tap on a bubble charges nothing and a
 * second buys it, which is why purchases use TapTwice. Purchases wait 2.1 seconds, and the scenes
 * loaded by play and back are checked through Engine.LevelsAsked after their delays.
 */
using StandIn;
using UnityEngine;
using Xunit;

// The power-up store (SelectPowerup1, SpentAmount, StoreGirlanimation1, Store_button_play/back).
public class PowerUpStoreTests : GameTest
{
    Selective_cols_rows_playing_spriteSheet girl;
    SpentAmount spent;
    SelectPowerup1 dynamite, strength;

    void Store()
    {
        PlayerPrefs.SetInt("Coins", 100);
        PlayerPrefs.SetInt("Dynamites", 3);
        PlayerPrefs.SetInt("PlaySfxAudio", 1);
        var fader = MainCamera(new Vector3(0, 0, -10)).gameObject.AddComponent<FadeInMainCamera>();
        fader.fadeTexture = new GameObject("fade").AddComponent<GUITexture>();
        fader.fadeTexture.color = Color.clear;
        var g = new GameObject("girl");
        g.AddComponent<Renderer>();
        girl = g.AddComponent<Selective_cols_rows_playing_spriteSheet>();
        // Five rows; the tests read the current row to see the girl's reaction.
        girl.rowCount = 5;
        g.AddComponent<StoreGirlanimation1>();
        var box = new GameObject("comment_box");
        box.AddComponent<Renderer>();
        box.AddComponent<comment_box_sprite>().spriteSheetPlay = box.AddComponent<Selective_cols_rows_playing_spriteSheet>();
        spent = new GameObject("Spent Amount").AddComponent<SpentAmount>();
        new GameObject("Bubble_Tab");
        var eak = new GameObject("bubble_tab_eak");
        eak.AddComponent<Animation>();
        eak.transform.parent = g.transform;
        var coins = new GameObject("Player Coins");
        coins.AddComponent<Renderer>();
        // Both bubbles sit on y 0, at x -2 and 2.
        dynamite = Bubble("dynamite", -2, eak, coins);
        strength = Bubble("strength", 2, eak, coins);
    }

    static SelectPowerup1 Bubble(string name, float x, GameObject eak, GameObject coins)
    {
        var holder = new GameObject(name + " holder");
        new GameObject("Price").AddComponent<Renderer>().transform.parent = holder.transform;
        var tap = new GameObject("Bubble_Tap_Again");
        tap.AddComponent<Renderer>();
        tap.AddComponent<Bubble_Tap_Again>();
        tap.SetActive(false);
        var b = Button<SelectPowerup1>(name, new Vector3(x, 0, 0));
        b.tag = "Power Up";
        b.transform.parent = holder.transform;
        b.bubbleTabEak = eak.transform;
        b.bubbleTap = tap;
        b.playerCoins = coins.transform;
        return b;
    }

    static T Button<T>(string name, Vector3 at) where T : Component
    {
        var b = Clickable<T>(name, at);
        b.gameObject.AddComponent<AudioSource>();
        b.gameObject.AddComponent<AudioSource>();
        return b;
    }

    static void Tap(Component c) { Engine.Click(c.transform.position); }

    static void TapTwice(Component c) { Tap(c); Tap(c); }

    [Fact]
    public void APowerUpBoughtInTheStoreGoesIntoTheLevelPlayLoads()
    {
        Store();
        var play = Button<Store_button_play>("Play", new Vector3(4, -3, 0));
        play.nextLevel = "sydney 2";
        // Every purchase here is made after 2.1 seconds.
        Engine.RunSeconds(2.1f);
        TapTwice(dynamite);
        Engine.RunSeconds(1.5f);
        // Play loads its level within 1.1 s; the bought dynamite is stored as 1 under the bubble's
        // name, and 50 coins are paid.
        Tap(play);
        Engine.RunSeconds(1.1f);
        Assert.Equal(new[] { "sydney 2" }, Engine.LevelsAsked);
        Assert.Equal(1, PlayerPrefs.GetInt("dynamite"));
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void TheSecondClickBuysAndTheGirlSmilesAPricierOneIsRefused()
    {
        Store();
        Engine.RunSeconds(2.1f);
        Tap(dynamite);
        // The first tap charges nothing; the second pays 50 (100 becomes 50), adds a dynamite (3
        // becomes 4), records 50 spent and sets the girl to row 3.
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Tap(dynamite);
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(4, PlayerPrefs.GetInt("Dynamites"));
        Assert.Equal(50, spent.spentCoins);
        Assert.Equal(1, PlayerPrefs.GetInt("dynamite"));
        Assert.Equal(3, girl.rowNumber);

        // Strength costs more than the 50 left, so nothing changes and the girl's row becomes 2.
        TapTwice(strength);
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(4, PlayerPrefs.GetInt("Dynamites"));
        Assert.Equal(0, PlayerPrefs.GetInt("strength"));
        Assert.Equal(2, girl.rowNumber);
    }

    [Fact]
    public void BackRefundsTheSpentCoins()
    {
        Store();
        var back = Button<Store_button_back>("Back", new Vector3(-4, -3, 0));
        back.levelToLoad = "map";
        Engine.RunSeconds(2.1f);
        TapTwice(dynamite);
        // Back refunds the 50 spent at once (50 becomes 100) and loads map within half a second.
        Tap(back);
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Engine.RunSeconds(0.5f);
        Assert.Equal(new[] { "map" }, Engine.LevelsAsked);
    }

    [Fact]
    public void PlayReportsTheLevelAndLoadsItAfterTheFade()
    {
        Store();
        var play = Button<Store_button_play>("Play", new Vector3(4, -3, 0));
        play.nextLevel = "sydney 2";
        Engine.Frame();
        Tap(play);
        // Play records the reached-level event and sets row 4 at once; the load comes between 0.5
        // and 1.1 seconds later.
        Assert.Contains(Apsalar.Events, e => e.name == "Reached to sydney 2");
        Assert.Equal(4, girl.rowNumber);
        Engine.RunSeconds(0.5f);
        Assert.Empty(Engine.LevelsAsked);
        Engine.RunSeconds(0.6f);
        Assert.Equal(new[] { "sydney 2" }, Engine.LevelsAsked);
    }
}
