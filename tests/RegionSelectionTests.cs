/*
 * Drives the region-selection screen and the other level loaders through the Engine harness, and
 * checks which scene names they ask for. RegionScreen builds ten regions under one holder. Each
 * region carries a LoadDesireLevel button wired to one SwipeControl, and an Example3DObjects
 * layout moves the regions. The region tests rely on the fields and PlayerPrefs it sets. A
 * region's level comes from an int pref keyed by its name, and its scene is asked for as
 * "<name>_store <level>".
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// Region and level selection (SwipeControl, Example3DObjects, LoadDesireLevel, level loaders, stage drags).
public class RegionSelectionTests : GameTest
{
    /// <summary>
    /// Index i is the region at swipe position i, so pick[i], memo[i] and the drag distances in the
    /// tests all follow this order.
    /// </summary>
    static readonly string[] Names = { "austrelian_outback", "great_barrier_reef", "sydney", "maui", "honolulu",
        "mauna_kea", "amazon_jungle", "amazon_river", "inca_temple", "end" };
    SwipeControl swipe;
    Transform holder;
    GUITexture fade;
    LoadDesireLevel[] pick = new LoadDesireLevel[10];
    /// <summary>
    /// There is one marker per region, handed to the SwipeControl as levelClearMemo; the readout
    /// test checks which marker is active.
    /// </summary>
    GameObject[] memo = new GameObject[10];

    static GameObject Shown(string name) { var g = new GameObject(name); g.AddComponent<Renderer>(); return g; }
    static TextMesh Text(string name) { return Shown(name).AddComponent<TextMesh>(); }
    /// <summary>
    /// Places a clickable component on the x axis at height 0, so buttons in one test sit side by
    /// side.
    /// </summary>
    static T Button<T>(string name, float x) where T : Component
    {
        return Clickable<T>(name, new Vector3(x, 0, 0));
    }

    // The region screen: ten regions under "Screen Objects Holder", each with its LoadDesireLevel button.
    void RegionScreen()
    {
        MainCamera(new Vector3(0, 0, -10));
        fade = new GameObject("fade").AddComponent<GUITexture>();
        holder = new GameObject("Screen Objects Holder").transform;
        var regions = new Transform[10];
        swipe = new GameObject("swipe").AddComponent<SwipeControl>();
        for (int i = 0; i < 10; i++)
        {
            regions[i] = Shown(Names[i]).transform;
            regions[i].parent = holder;
            memo[i] = Shown("memo");
            pick[i] = Clickable<LoadDesireLevel>("region", Vector3.zero);
            pick[i].transform.parent = regions[i];
            pick[i].nxtLevel = Names[i];
            pick[i].swipCtrl = swipe;
            pick[i].fadeTexture = fade;
            // Both child slots point at the region itself, so whatever the button moves is the
            // region's own transform.
            pick[i].child0 = pick[i].child1 = regions[i];
        }
        // Nine is the last index of the ten regions.
        swipe.maxValue = 9;
        // One array fills three fields, so the test needs no separate dot, texture or ring
        // objects.
        swipe.dots = swipe.levelTextures = swipe.holdingRingTexture = regions;
        swipe.levelClearMemo = memo.Select(m => m.transform).ToArray();
        swipe.levelIndicator = regions[0];
        swipe.levelText0 = Text("level");
        swipe.levelText1 = Text("of");
        swipe.stageScoreIndicator = Text("score");
        swipe.level = swipe.levelText0.gameObject;
        swipe.score = swipe.stageScoreIndicator.gameObject;
        swipe.levelAnim = swipe.rightBarAnim = Shown("bar");
        var layout = swipe.gameObject.AddComponent<Example3DObjects>();
        layout.swipeCtrl = swipe;
        layout.obj = regions;
        layout.maxXPos = 90;
        // Only these two regions get a level pref, austrelian_outback at 1 and maui at 3; sydney
        // is left without one as the locked case. The prefs are set before the frames below so
        // that the first update reads them.
        PlayerPrefs.SetInt("austrelian_outback", 1);
        PlayerPrefs.SetInt("maui", 3);
        // Two frames let the components start and show the first region before any test looks.
        Engine.Frames(2);
    }

    /// <summary>
    /// Drags left from (900, 320), then runs two seconds so the swipe and the layout settle. In
    /// these tests, 110 pixels moves one region and 220 moves two.
    /// </summary>
    void DragLeft(float pixels) { Engine.Drag(new Vector2(900, 320), new Vector2(900 - pixels, 320)); Engine.RunSeconds(2); }

    [Fact]
    public void ClickingTheShownRegionLoadsItsStore()
    {
        RegionScreen();
        Engine.Click(pick[0].transform.position);
        // The load is not immediate, so the test polls for up to five seconds.
        Assert.True(Engine.RunUntil(() => Engine.LevelsAsked.Count > 0, 5));
        Assert.Equal("austrelian_outback_store 1", Engine.LevelsAsked.Single());
    }

    [Fact]
    public void RegionReadOutsFollowThePrefsAndALeftDragShowsTheNextRegion()
    {
        // Set before the screen is built, so the first region's readout shows this score.
        PlayerPrefs.SetInt("austrelian_outback_score", 750);
        RegionScreen();
        Assert.Equal("1", swipe.levelText0.text);
        Assert.Equal("/6", swipe.levelText1.text);
        Assert.Equal("750", swipe.stageScoreIndicator.text);
        // Region 0 has a level pref and its marker stays hidden. Region 1 has none, and its marker
        // shows after the drag.
        Assert.False(memo[0].activeSelf);

        DragLeft(110);
        Assert.Equal(1, swipe.currentValue);
        // After one step left, region 1's button sits at x = 0 to one decimal.
        Assert.Equal(0, pick[1].transform.position.x, 1);
        // Without a level pref, the level text becomes a single space and the score reads "0".
        Assert.Equal(" ", swipe.levelText0.text);
        Assert.Equal("0", swipe.stageScoreIndicator.text);
        Assert.True(memo[1].activeSelf);
    }

    [Fact]
    public void PickingARegionLoadsItsStoreOnlyWhenUnlocked()
    {
        RegionScreen();
        DragLeft(220);
        Assert.Equal(2, swipe.currentValue);
        Engine.Click(pick[2].transform.position);
        Engine.RunSeconds(3);
        // A region without a level pref asks for no scene and sends no analytics events.
        Assert.Empty(Engine.LevelsAsked);
        Assert.Empty(Apsalar.Events);

        DragLeft(110);
        Engine.Click(pick[3].transform.position);
        Engine.RunSeconds(0.5f);
        Assert.Empty(Engine.LevelsAsked);
        // Half a second in, nothing has loaded, but the holder has already moved below z = -1.
        Assert.True(holder.position.z < -1);
        Assert.True(Engine.RunUntil(() => Engine.LevelsAsked.Count > 0, 5));
        Assert.Equal("maui_store 3", Engine.LevelsAsked.Single());
        Assert.True(fade.color.a >= 1);
        // Two events arrive in this order, the second naming the region, and the region name is
        // kept in the CurrentScene pref.
        Assert.Equal(new[] { "level selected", "Maui selected" }, Apsalar.Events.Select(e => e.name));
        Assert.Equal("maui", PlayerPrefs.GetString("CurrentScene"));
    }

    [Fact]
    public void LevelButtonUnderSydneyLoadsItsStore()
    {
        new GameObject("levels").AddComponent<Level_Buttons>();
        Engine.Frame();
        // Several "Level 2" labels are drawn, so the test picks the one at Screen.width / 9 * 2.
        // The division is integer first, so a width of 960 gives 106 * 2 = 212.
        Engine.ClickScreen(Engine.Gui.First(g => g.text == "Level 2" && g.rect.x == Screen.width / 9 * 2).ScreenCenter);
        Assert.Equal("sydney_store 2", Engine.LevelsAsked.Single());
    }

    [Fact]
    public void OtherLevelLoaders()
    {
        // Each part below starts after Engine.Reset, so scenes and recorded loads do not carry
        // over.
        var cam = MainCamera(new Vector3(0, 0, -10));
        var camFade = cam.gameObject.AddComponent<FadeInMainCamera>();
        camFade.fadeTexture = cam.gameObject.AddComponent<GUITexture>();
        var next = Button<LoadNextLevel>("next", -4);
        next.levelToLoad = "stage 2";
        Engine.Frame();
        Engine.Click(next.transform.position);
        // LoadNextLevel waits for the camera fade, so nothing is asked for right after the click.
        Assert.Empty(Engine.LevelsAsked);
        Engine.RunSeconds(0.5f);
        Assert.Equal("stage 2", Engine.LevelsAsked.Single());
        Assert.True(camFade.fadeTexture.color.a >= 1);

        Engine.Reset();
        MainCamera(new Vector3(0, 0, -10));
        var play = Button<click_play>("play", 0);
        var screen = new GameObject("Screen Objects Holder").transform;
        Engine.Click(play.transform.position);
        Assert.Equal("Clicked on Play", Apsalar.Events.Single().name);
        Assert.True(Engine.RunUntil(() => Engine.LevelsAsked.Count > 0, 3));
        Assert.Equal("select_stage_ori", Engine.LevelsAsked.Single());
        // click_play sends its event on the click and raises the holder above y = 1 before asking
        // for select_stage_ori.
        Assert.True(screen.position.y > 1);

        Engine.Reset();
        MainCamera(new Vector3(0, 0, -10));
        var redirect = Button<RdeirectTOLevel>("redirect", 0);
        redirect.levelToLoad = "maui_store 1";
        Engine.Click(redirect.transform.position);
        Assert.Equal("maui_store 1", Engine.LevelsAsked.Single());

        Engine.Reset();
        var fadeIn = MainCamera(new Vector3(0, 0, -10)).gameObject.AddComponent<FadeIn>();
        var loader = Button<LoadLevelFadeIn>("fade in", 0);
        loader.levelToLoad = "level_1_cb";
        Engine.Click(loader.transform.position);
        // LoadLevelFadeIn sets doFadeIn at once, and asks for its level between 1.9 and 2.1
        // seconds later.
        Assert.True(fadeIn.doFadeIn);
        Engine.RunSeconds(1.9f);
        Assert.Empty(Engine.LevelsAsked);
        Engine.RunSeconds(0.2f);
        Assert.Equal("level_1_cb", Engine.LevelsAsked.Single());

        Engine.Reset();
        // This call is itself recorded, which is why win_cb leads the expected list below.
        Application.LoadLevel("win_cb");
        Engine.Frame();
        // With LastLevel at level_1_cb, the two "auto" requests are expected to come out as
        // level_2_cb.
        PlayerPrefs.SetString("LastLevel", "level_1_cb");
        var win = new GameObject("next").AddComponent<LevelFadeScript>();
        var next2 = win.gameObject.AddComponent<id>();
        win.nxtLevel = next2.nxtLevel = "auto";
        win.fadeTexture = next2.fadeTexture = new GameObject("fade").AddComponent<GUITexture>();
        win.Invoke();
        next2.Invoke();
        Engine.RunSeconds(2);
        Assert.Equal(new[] { "win_cb", "level_2_cb", "level_2_cb" }, Engine.LevelsAsked);

        Engine.Reset();
        var main = MainCamera(new Vector3(0, 0, -10)).transform;
        var load = main.gameObject.AddComponent<LoadLevel>();
        load.fadeTexture = main.gameObject.AddComponent<GUITexture>();
        // The coroutine is started by hand. The camera moves past z = 0 within a second, and the
        // load comes only once the fade is full.
        load.StartCoroutine(load.LoadScene("honolulu_store 1"));
        Engine.RunSeconds(1);
        Assert.True(main.position.z > 0);
        Assert.Empty(Engine.LevelsAsked);
        Engine.RunSeconds(2);
        Assert.True(load.fadeTexture.color.a >= 1);
        Assert.Equal("honolulu_store 1", Engine.LevelsAsked.Single());
    }

    [Fact]
    public void StagesFollowDragsAndTouches()
    {
        MainCamera(new Vector3(0, 0, -10));
        var stage = Clickable<MoveStages>("stages", Vector3.zero);
        stage.transform.localScale = new Vector3(6, 6, 1);
        var target = Clickable<SwipeControlFor3D>("dial", new Vector3(0, 4, 0));
        target.targetObject = target.transform;
        Engine.RunSeconds(2);
        // An 80 pixel drag left moves the stage to x = -1.25, which is 64 pixels per world unit.
        Engine.Drag(new Vector2(480, 320), new Vector2(400, 320));
        Assert.Equal(-1.25f, stage.transform.position.x, 4);
        // A 160 pixel drag back right; the stage eases instead of jumping, passing 2.5 to 3.7
        // after a second and resting after another 1.1.
        Engine.Drag(new Vector2(400, 320), new Vector2(560, 320));
        Engine.RunSeconds(1);
        Assert.InRange(stage.transform.position.x, 2.5f, 3.7f);
        Engine.RunSeconds(1.1f);
        Assert.Equal(6.200721f, stage.transform.position.x, 4);

        // A 300 pixel drag at the height of the dial; the resulting value is compared exactly.
        Engine.Drag(new Vector2(480, 576), new Vector2(180, 576));
        Assert.Equal(5002, target.currentValue);

        var lerp = new GameObject("stage two").AddComponent<LerpSatges>();
        // A raw touch moving 20 pixels left, with no drag; two frames take the LerpSatges object
        // to x = 4.
        var move = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(-20, 0) };
        Engine.Touches(move);
        Engine.Frames(2);
        Assert.Equal(4, lerp.transform.position.x, 4);
    }

    [Fact]
    public void CurrentLevelShowsItsNumberTexture()
    {
        var show = Shown("level number").AddComponent<ShowCurrentLevel>();
        show.currentLevelName = "sydney";
        show.numberTextures = new Texture[] { new Texture(), new Texture(), new Texture() };
        PlayerPrefs.SetInt("sydney", 2);
        Engine.Frames(2);
        // The pref value 2 selects numberTextures[2], and the check is by reference.
        Assert.Same(show.numberTextures[2], show.renderer.material.mainTexture);
    }
}
