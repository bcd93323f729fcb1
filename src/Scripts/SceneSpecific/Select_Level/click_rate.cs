/*
 * A Store_button_click whose release, after the base handling, opens a fixed market URL with
 * Application.OpenURL.
 */
using UnityEngine;

[System.Serializable]
public class click_rate : Store_button_click {
    internal bool showNotification = false;
    public string link;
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
    public override void  OnMouseUp ()
    {
        base.OnMouseUp();
        Application.OpenURL("market://details?id=com.DallaVel.GoldMiner");
    }
}
