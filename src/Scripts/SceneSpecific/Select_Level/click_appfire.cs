/*
 * A Store_button_click that passes press and release on to the base class and adds no behavior of
 * its own.
 */
using UnityEngine;

[System.Serializable]
public class click_appfire : Store_button_click {
    public Material up_mat;
    public Material down_mat;
    public Transform up;
    public Transform down;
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
