/*
 * Drives the help, credits and tutorial buttons through the StandIn engine. Each test builds its
 * objects, wires their fields, clicks or drags at world positions, then checks positions, active
 * states and the selected help page. The help tests share HelpScreen, which has to run before any
 * click because it fills the screen, page, swipe and button fields and runs two frames. The
 * credits test follows a timed scroll from a start height to an end height and checks that closing
 * resets it.
 */
using StandIn;
using UnityEngine;
using Xunit;

// Help pages and credits (click_help, Help_SwipeControl, BackHelpButton, click_info, About_Swipe, ...).
public class HelpCreditsTests : GameTest
{
    Transform screen;
    /// <summary>
    /// The same five pages go to the swipe control as its dots and to the layout as its objects, so
    /// both work on one array.
    /// </summary>
    Transform[] pages = new Transform[5];
    Help_SwipeControl swipe;
    click_help help;
    BackHelpButton back;

    /// <summary>
    /// Each button sits at y -4, clear of the screen hidden at y -14; tests click a button at its
    /// own position.
    /// </summary>
    static T Button<T>(string name, float x) where T : Component
    {
        return Clickable<T>(name, new Vector3(x, -4, 0));
    }

    // The help screen below the view at y -14: five pages laid out by Help_Example3DObjects, the help and back buttons.
    void HelpScreen()
    {
        MainCamera(new Vector3(0, 0, -10));
        screen = new GameObject("help screen").transform;
        for (int i = 0; i < 5; i++)
        {
            pages[i] = new GameObject("page").transform;
            pages[i].gameObject.AddComponent<Renderer>();
            pages[i].parent = screen;
        }
        // The screen is moved only after the pages are parented, so the pages move down to y -14
        // with it.
        screen.position = new Vector3(0, -14, 0);
        swipe = screen.gameObject.AddComponent<Help_SwipeControl>();
        swipe.dots = pages;
        var layout = screen.gameObject.AddComponent<Help_Example3DObjects>();
        layout.swipeCtrl = swipe;
        layout.obj = pages;
        help = Button<click_help>("help", -6);
        help.helpScreen = screen;
        back = Button<BackHelpButton>("back", 6);
        back.helpScreen = screen;
        back.curPos = swipe;
        // Runs two frames so the added components have updated before any test clicks.
        Engine.Frames(2);
    }

    [Fact]
    public void HelpOpensAndBackClosesIt()
    {
        HelpScreen();
        Engine.Click(help.transform.position);
        // Help lifts the screen from -14 to this exact open height, and back returns it to -14.
        Assert.Equal(0.1377321f, screen.position.y);
        Engine.Click(back.transform.position);
        Assert.Equal(-14, screen.position.y);
    }

    [Fact]
    public void HelpPagesFollowADragAndBackResetsThePage()
    {
        // The first frames are slow; a drag still moves by the part width.
        Engine.FrameTime = 0.1f;
        HelpScreen();
        // Later frames run at 0.02 s, 50 per second, for the drag and its settling.
        Engine.FrameTime = 0.02f;
        Engine.Click(help.transform.position);
        // Opening selects the middle page, index 2 of 0 to 4, centred at x 0.
        Assert.Equal(2, swipe.currentValue);
        Assert.Equal(0, pages[2].position.x, 3);
        Assert.Equal(0.1377321f, pages[2].position.y);

        // A leftward drag of 240 pixels selects page 1; two seconds later page 1 is at x 0 and
        // page 2 has moved to -28.75.
        Engine.Drag(new Vector2(700, 320), new Vector2(460, 320));
        Engine.RunSeconds(2);
        Assert.Equal(1, swipe.currentValue);
        Assert.Equal(0, pages[1].position.x, 2);
        Assert.Equal(-28.75f, pages[2].position.x, 2);

        // Back hides the screen and also resets the page index to 2, so the next opening starts in
        // the middle again.
        Engine.Click(back.transform.position);
        Assert.Equal(-14, screen.position.y);
        Assert.Equal(2, swipe.currentValue);
    }

    [Fact]
    public void InfoShowsTheCreditsThatScrollUpToTheirEndAndCloseHidesThem()
    {
        MainCamera(new Vector3(0, 0, -10));
        var credits = new GameObject("credits");
        var text = new GameObject("About text");
        text.transform.position = new Vector3(0, 5, 1);
        // The tall text, 80 high and with a collider, is what the downward drag later grabs.
        text.transform.localScale = new Vector3(10, 80, 1);
        text.AddComponent<Collider>();
        var scroll = text.AddComponent<About_Swipe>();
        scroll.textArea = text;
        text.AddComponent<CreditSwipe>();
        var info = Button<click_info>("info", -6);
        info.credits = credits;
        info.textArea = text;
        info.swipeScript = scroll;
        var close = Button<Inherit_test>("close", 6);
        close.transform.parent = credits.transform;
        close.credits = credits;
        close.textArea = text;
        // Both start hidden; the info click has to activate both and record a "Clicked on Info"
        // event.
        credits.SetActive(false);
        text.SetActive(false);

        Engine.Click(info.transform.position);
        Assert.Equal("Clicked on Info", Apsalar.Events[0].name);
        Assert.True(credits.activeSelf && text.activeSelf);
        // At 2.9 s the text sits at its start height -34, and one second later it has risen only
        // by about 0.1 to 0.2.
        Engine.RunSeconds(2.9f);
        Assert.Equal(-34, text.transform.position.y);
        Engine.RunSeconds(1);
        Assert.InRange(text.transform.position.y, -33.9f, -33.8f);
        // It then scrolls up until it reaches 36, within 500 seconds, and is still at 36 a second
        // later.
        Assert.True(Engine.RunUntil(() => text.transform.position.y >= 36, 500));
        Engine.RunSeconds(1);
        Assert.Equal(36, text.transform.position.y, 3);

        // Dragging down 192 pixels pulls the text back to about 33.
        Engine.Drag(new Vector2(480, 320), new Vector2(480, 128));
        Assert.Equal(33, text.transform.position.y, 1);

        // Close, a child of the credits, hides both objects and puts the text back at -34.
        Engine.Click(close.transform.position);
        Assert.False(credits.activeSelf || text.activeSelf);
        Assert.Equal(-34, text.transform.position.y);
    }

    [Fact]
    public void TutorialNextSwapsItsTwoPages()
    {
        var next = new GameObject("next").AddComponent<TutorialNextScript>();
        next.deactivateThis = new GameObject("page 1");
        next.activateThis = new GameObject("page 2");
        next.activateThis.SetActive(false);
        // Invoke is called directly, so the swap needs no click and no frame.
        next.Invoke();
        Assert.True(next.activateThis.activeSelf);
        Assert.False(next.deactivateThis.activeSelf);
    }
}
