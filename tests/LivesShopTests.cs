/*
 * Tests the lives and coins shop. Shop seeds coins and lives, builds the panels (all hidden except
 * the lives tab) and two life packs wired to those panels. Each test then taps buttons at their
 * positions and checks panel states and PlayerPrefs. Packs and panel buttons share the same panel
 * objects, so one button's effect shows up in another's panels.
 */
using StandIn;
using UnityEngine;
using Xunit;

// The lives and coins shop (BuyLives, funds_yes, funds_no, buttonActive, click_buy, button_click, Cancel_btn).
public class LivesShopTests : GameTest
{
    /// <summary>
    /// These panels are shared by the packs and panel buttons; Shop has to run first to fill them.
    /// </summary>
    GameObject coinsTab, livesTab, close, funds;
    BuyLives pack10, pack25;

    void Shop(int coins, int lives)
    {
        PlayerPrefs.SetInt("Coins", coins);
        PlayerPrefs.SetInt("Lives", lives);
        MainCamera(new Vector3(0, 0, -10));
        coinsTab = Panel("coins_bg");
        // Unlike the objects made by Panel, the lives tab starts active.
        livesTab = new GameObject("lives_bg");
        close = Panel("close");
        funds = Panel("panel_funds");
        pack10 = Pack("pack_lives_10", -4);
        pack25 = Pack("pack_lives_25", -2);
    }

    static GameObject Panel(string name)
    {
        var g = new GameObject(name);
        g.SetActive(false);
        return g;
    }

    BuyLives Pack(string name, float x)
    {
        // Packs sit on y 0 and the panel buttons on y -3, so each tap position hits a single
        // button.
        var b = Button<BuyLives>(name, x, 0);
        b.b_coins = coinsTab;
        b.b_lives = livesTab;
        b.close = close;
        b.panelFund = funds;
        return b;
    }

    static T Button<T>(string name, float x, float y) where T : Component
    {
        return Clickable<T>(name, new Vector3(x, y, 0));
    }

    static void Tap(Component c) { Engine.Click(c.transform.position); }

    [Fact]
    public void OutOfLivesThePlayerOpensThePacksAndBuysTen()
    {
        // With 0 lives the tab is hidden; the buy-lives button opens it, and a 10-pack then gives
        // 10 lives.
        Shop(2000, 0);
        livesTab.SetActive(false);
        var open = Button<button_click>("buy lives", 0, -3);
        open.panel_funds = livesTab;
        Tap(open);
        Assert.True(livesTab.activeSelf);
        Tap(pack10);
        Assert.Equal(10, PlayerPrefs.GetInt("Lives"));
    }

    [Fact]
    public void APackIsPaidWithCoinsOrTheFundsPanelShows()
    {
        Shop(2000, 3);
        // The 10-pack costs 1500 coins (2000 becomes 500) and adds 10 lives (3 becomes 13); it
        // shows the coins tab and close button but not the funds panel.
        Tap(pack10);
        Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(13, PlayerPrefs.GetInt("Lives"));
        Assert.True(coinsTab.activeSelf);
        Assert.True(close.activeSelf);
        Assert.False(funds.activeSelf);

        // With 500 coins left the 25-pack is refused: the funds panel shows and coins and lives
        // stay as they were.
        Tap(pack25);
        Assert.True(funds.activeSelf);
        Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(13, PlayerPrefs.GetInt("Lives"));
    }

    [Fact]
    public void PanelButtonsOpenAndCloseTheirPanels()
    {
        Shop(0, 0);
        var yes = Button<funds_yes>("yes", 0, -3);
        yes.coins = coinsTab; yes.lives = livesTab; yes.close = close; yes.panel_funds = funds;
        var no = Button<funds_no>("no", 2, -3);
        no.coins = coinsTab; no.lives = livesTab; no.close = close; no.panel_funds = funds;
        var cancel = Button<Cancel_btn>("cancel", 4, -3);
        cancel.panelConfirm = funds;
        var openFunds = Button<button_click>("funds", -2, -3);
        openFunds.panel_funds = funds;
        var shop = Button<click_buy>("shop", -4, -3);
        shop.b_coins = coinsTab; shop.cls = close;

        // Yes on the funds panel switches to the coins tab and no switches to the lives tab; both
        // hide the funds panel.
        Tap(openFunds);
        Assert.True(funds.activeSelf);
        Tap(yes);
        Assert.False(funds.activeSelf);
        Assert.True(coinsTab.activeSelf && close.activeSelf);
        Assert.False(livesTab.activeSelf);

        Tap(openFunds);
        Tap(no);
        Assert.False(funds.activeSelf || coinsTab.activeSelf);
        Assert.True(livesTab.activeSelf);

        Tap(openFunds);
        Tap(cancel);
        Assert.False(funds.activeSelf);

        // Close is hidden first so the test can see the shop button show it again, together with
        // the coins tab and a recorded event.
        close.SetActive(false);
        Tap(shop);
        Assert.True(coinsTab.activeSelf && close.activeSelf);
        Assert.Contains(Apsalar.Events, e => e.name == "Clicked on Shop Button");
    }

    [Fact]
    public void TheNextButtonShowsWhileThePlayerHasLives()
    {
        Shop(2000, 0);
        var next = new GameObject("next");
        var buy = new GameObject("buy lives");
        var b = new GameObject("buttons").AddComponent<buttonActive>();
        b.nxtbtn = next.transform;
        b.buylivesbtn = buy.transform;
        // With 0 lives one frame hides next and shows buy lives; after a 10-pack is bought the two
        // swap.
        Engine.Frame();
        Assert.False(next.activeSelf);
        Assert.True(buy.activeSelf);
        Tap(pack10);
        Assert.True(next.activeSelf);
        Assert.False(buy.activeSelf);
    }
}
