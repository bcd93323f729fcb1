/*
 * Highlights a button while it is pressed: the material's _Blend is set to 1 on press and to 0 on
 * start and release, and a release also activates panel_funds when one is assigned.
 */
using UnityEngine;

[System.Serializable]
public class button_click : Store_button_click {
    public GameObject panel_funds;
    public override void  Start ()
    {
        base.Start();
        renderer.material.SetFloat("_Blend", 0.0f);
    }
    void  Update ()
    {
	
    }
    public override void OnMouseDown()
    {
        base.OnMouseDown();
        renderer.material.SetFloat("_Blend", 1.0f);
    }
    public override void  OnMouseUp ()
    {
        base.OnMouseUp ();
        renderer.material.SetFloat("_Blend", 0.0f);
        if(panel_funds)
            panel_funds.active = true ;
    }
}
