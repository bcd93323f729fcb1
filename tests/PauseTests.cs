/*
 * Tests pausing inside a level built fresh by Level.Build for each test. The tests pause by
 * clicking the pause button, pressing Escape or losing focus, then check time scale, screens and
 * which level components are enabled. Pause-screen buttons are parented to the screen they belong
 * to and placed at y -2, so clicks at (x, -2, 0) reach them. Most tests first wait 4.5 seconds
 * before pausing.
 */
using StandIn;
using UnityEngine;
using Xunit;

// Pause, resume, give up, retry and exit, in a level.
public class PauseTests : GameTest
{
    readonly Level level;

    public PauseTests() { level = Level.Build(); }

    /// <summary>
    /// Parenting ties each button's active state to its screen.
    /// </summary>
    T Button<T>(string name, float x, Transform screen) where T : Component
    {
        var button = Clickable<T>(name, new Vector3(x, -2, -2));
        button.transform.parent = screen;
        return button;
    }

    [Fact]
    public void PauseStopsTheGameAndResumeGoesOn()
    {
        Button<ResumeGame>("Resume", 0, level.pause.pauseScreen).pauseScreen = level.pause.pauseScreen;
        Engine.RunSeconds(4.5f);
        Engine.Click(level.pause.transform.position);
        // Pausing sets time scale to 0, shows the pause screen and disables the rope.
        Assert.Equal(0, Time.timeScale);
        Assert.True(level.pause.pauseScreen.gameObject.activeSelf);
        Assert.False(level.rope.enabled);

        // Resume restores time scale 1 and re-enables the cart, rope and arrow.
        Engine.Click(new Vector3(0, -2, 0));
        Assert.Equal(1, Time.timeScale);
        Assert.False(level.pause.pauseScreen.gameObject.activeSelf);
        Assert.True(level.cart.enabled && level.rope.enabled && level.arrow.enabled);
    }

    [Fact]
    public void TheEscapeKeyPauses()
    {
        Engine.RunSeconds(4.5f);
        // The key is held down while one frame runs and is not released in this test.
        Engine.Key(KeyCode.Escape, true);
        Engine.Frame();
        Assert.Equal(0, Time.timeScale);
        Assert.True(level.pause.pauseScreen.gameObject.activeSelf);
        Assert.False(level.rope.enabled);
    }

    [Fact]
    public void GiveUpAsksFirstAndYesFadesOutToItsLevel()
    {
        var giveUpScreen = new GameObject("give_up_screen").transform;
        var giveUp = Button<GiveUp>("GiveUp", -3, level.pause.pauseScreen);
        giveUp.giveUpScreen = giveUpScreen;
        Button<GiveUpNo>("GiveUpNo", 3, giveUpScreen).giveupScreen = giveUpScreen;
        var yes = Button<GiveUpYes>("GiveUpYes", -6, giveUpScreen);
        yes.levelToLoad = "select_stage_ori";
        yes.aSources = yes.GetComponents(typeof(AudioSource)); // its Start doesn't fill them: the scene does
        // The give-up screen starts hidden, and Escape is pressed and released around one frame to
        // open the pause screen.
        giveUpScreen.active = false;
        Engine.RunSeconds(4.5f);
        Engine.Key(KeyCode.Escape, true);
        Engine.Frame();
        Engine.Key(KeyCode.Escape, false);

        Engine.Click(giveUp.transform.position);
        // Asking to give up disables the score bar; GiveUpNo at x 3 enables it again and hides the
        // screen.
        Assert.False(level.scoreBar.enabled);
        Assert.True(giveUpScreen.gameObject.activeSelf);
        Engine.Click(new Vector3(3, -2, 0));
        Assert.True(level.scoreBar.enabled);
        Assert.False(giveUpScreen.gameObject.activeSelf);

        Engine.Click(giveUp.transform.position);
        Engine.Click(new Vector3(-6, -2, 0));
        // Yes starts the fade-out and asks for no level at once; the level is loaded within one
        // second.
        Assert.True(level.fade.fadeOut);
        Assert.Empty(Engine.LevelsAsked);
        Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "select_stage_ori", 1));
    }

    [Fact]
    public void RetryCostsALifeOrOffersCoins()
    {
        var screen = level.pause.pauseScreen;
        // Plain colliders with the other pause buttons' names fill x 0.
        foreach (var name in new[] { "Resume", "GiveUp", "music", "Sound", "Help", "Add" }) Button<Collider>(name, 0, screen);
        var retry = Button<Retry>("Retry", 3, screen);
        retry.storeLevel = "maui_store 3";
        retry.b_coins = new GameObject("buy_coins").transform;
        retry.cls = new GameObject("close").transform;
        retry.b_coins.active = retry.cls.active = false;
        PlayerPrefs.SetInt("Lives", 0);
        Engine.RunSeconds(4.5f);
        Engine.Click(level.pause.transform.position);

        // With no lives, retry shows the coin purchase and close panels and loads nothing.
        Engine.Click(new Vector3(3, -2, 0));
        Assert.True(retry.b_coins.gameObject.activeSelf && retry.cls.gameObject.activeSelf);
        Assert.Empty(Engine.LevelsAsked);

        PlayerPrefs.SetInt("Lives", 3);
        // With 3 lives the next retry costs one and loads its store level within a second.
        Engine.Click(new Vector3(3, -2, 0));
        Assert.Equal(2, PlayerPrefs.GetInt("Lives"));
        Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "maui_store 3", 1));
    }

    [Fact]
    public void ExitLoadsTheRegionSelect()
    {
        Button<Exit>("Exit", -3, level.pause.pauseScreen);
        Engine.RunSeconds(4.5f);
        Engine.Click(level.pause.transform.position);
        Engine.Click(new Vector3(-3, -2, 0));
        // Exit loads the region select right away, with no wait.
        Assert.Equal("select_stage_ori", Application.loadedLevelName);
    }

    [Fact]
    public void LosingTheFocusPausesUntilTheCardboardTrigger()
    {
        var paused = new GameObject("paused");
        new GameObject("Cardboard Pause").AddComponent<cardboardGameOutOfFocus>().paused = paused;
        Engine.RunSeconds(1);
        // Losing focus sets the "paused" pref to 1, stops time and shows the paused object; the
        // cardboard trigger undoes all three.
        Engine.Focus(false);
        Assert.Equal(1, PlayerPrefs.GetInt("paused"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(paused.activeSelf);

        Engine.PressCardboard();
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.False(paused.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("paused"));
    }
}
