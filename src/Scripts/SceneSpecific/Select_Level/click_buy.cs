/*
 * On release, after the base handling, reports a shop click to analytics and activates the b_coins
 * and cls objects.
 */
using UnityEngine;

[System.Serializable]
public class click_buy : Store_button_click {
    public GameObject b_coins;
    public GameObject cls;
    void  Start ()
    {
        base.Start();
    }

    void  Update ()
    {
	
    }

    public override void OnMouseDown()
    {
        base.OnMouseDown();
    }

    public override void OnMouseUp()
    {
        base.OnMouseUp();
        Apsalar.SendEvent("Clicked on Shop Button");
        b_coins.active = true ;
        cls.active = true ;
    }
}
