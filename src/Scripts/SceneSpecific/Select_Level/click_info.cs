/*
 * On release, after the base handling, reports an info click to analytics. It then activates
 * credits and textArea, places textArea at y -34 and sets the swipe script's takePause.
 * Inherit_test's release deactivates the same objects again.
 */
using UnityEngine;

[System.Serializable]
public class click_info : Store_button_click {
    public GameObject inf;
    public GameObject pan;
    public GameObject cls;
    public GameObject credits;
    public About_Swipe swipeScript;
    public GameObject textArea;
    void  Start ()
    {
        base.Start();
    }
    public override void OnMouseDown()
    {
        base.OnMouseDown();
    }
    public override void OnMouseUp()
    {
        base.OnMouseUp();
        Apsalar.SendEvent("Clicked on Info");
        credits.active = true;
        textArea.active = true;
        Vector3 textPosition = textArea.transform.position;
        textPosition.y = -34;
        textArea.transform.position = textPosition;
        swipeScript.takePause = true;
    }
}
