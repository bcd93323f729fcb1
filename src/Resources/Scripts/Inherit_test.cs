/*
 * A button_click whose release undoes what click_info's release sets up. It clears the press
 * highlight, puts the text area back at y -34, sets takePause on the About_Swipe found in Start,
 * and deactivates the credits, the swipe script and the text area.
 */
using UnityEngine;

[System.Serializable]
public class Inherit_test : button_click {
    public GameObject inf;
    public GameObject pan;
    public GameObject textArea;
    public GameObject credits;
    public About_Swipe swipeScript;
    public override void  Start ()
    {
       base.Start();
       swipeScript = ((About_Swipe)GameObject.Find("About text").GetComponent(typeof(About_Swipe)));
    }
    public override void OnMouseUp()
    {
        renderer.material.SetFloat("_Blend", 0.0f);
        Vector3 textPosition = textArea.transform.position;
        textPosition.y = -34;
        textArea.transform.position = textPosition;
        swipeScript.takePause = true;
        credits.active = false;
        swipeScript.active = false;
        textArea.active = false;
    }    
}
