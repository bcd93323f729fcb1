/*
 * A Store_button_click whose release, after the base handling, moves helpScreen to a fixed height
 * while keeping its x and z.
 */
using UnityEngine;

[System.Serializable]
public class click_help : Store_button_click {
    public Transform helpScreen;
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
        Vector3 helpPosition = helpScreen.position;
        helpPosition.y = 0.1377321f;
        helpScreen.position = helpPosition;
    }
}
