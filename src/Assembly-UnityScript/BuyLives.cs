/// <summary>
/// Buys a pack of lives with coins stored in PlayerPrefs when the button is released. The button's
/// own object name selects the pack and its price. If enough coins are stored, the price is
/// subtracted and the lives are added; otherwise panelFund is shown. Releasing also shows b_coins
/// and close and hides b_lives.
/// </summary>
[System.Serializable]
public class BuyLives : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform packScreen;

    public UnityEngine.GameObject b_lives;

    public UnityEngine.GameObject b_coins;

    public UnityEngine.GameObject close;

    public UnityEngine.GameObject panelFund;

    public int actualCoins;

    public int lives;

    public int requiredCoins;

    public BuyLives()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        this.renderer.material.SetFloat("_Blend", (float)1);
    }

    public virtual void OnMouseUp()
    {
        this.renderer.material.SetFloat("_Blend", (float)0);
        this.actualCoins = UnityEngine.PlayerPrefs.GetInt("Coins");
        this.b_coins.active = true;
        this.b_lives.active = false;
        this.close.active = true;
        UnityEngine.MonoBehaviour.print((object)(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Name of pressed button ", this.name), " Coins "), this.actualCoins)));
        string vs52;
        vs52 = this.name;
        // Price per pack: 10 lives for 1500 (150 each), 25 for 3375 (135 each) and 50 for 6000
        // (120 each). Any other name leaves requiredCoins and lives at their previous values.
        if (vs52 == "pack_lives_10")
        {
            this.requiredCoins = 1500;
            this.lives = 10;
        }
        else if (vs52 == "pack_lives_25")
        {
            this.requiredCoins = 3375;
            this.lives = 25;
        }
        else if (vs52 == "pack_lives_50")
        {
            this.requiredCoins = 6000;
            this.lives = 50;
        }

        // Example: with 2000 coins, the 10-life pack leaves 500 coins and adds 10 to Lives, while
        // the 25-life pack shows panelFund and changes nothing.
        if (this.actualCoins >= this.requiredCoins)
        {
            UnityEngine.PlayerPrefs.SetInt("Coins", this.actualCoins - this.requiredCoins);
            UnityEngine.PlayerPrefs.SetInt("Lives", UnityEngine.PlayerPrefs.GetInt("Lives") + this.lives);
        }
        else this.panelFund.active = true;
    }

    public virtual void Main()
    {
    }
}
