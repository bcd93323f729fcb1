/*
 * Passes press and release on to Store_button_click and adds no behavior of its own.
 */
using UnityEngine;

[System.Serializable]
public class click_lead : Store_button_click {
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
    }
}
