/*
 * On release, resets the material's "_Blend" float to 0 and loads the "select_stage_ori" scene;
 * while pressed, "_Blend" is 1.
 */
using UnityEngine;

[System.Serializable]
public class Exit : Store_button_click {

	// Use this for initialization
	public Transform panelConfirm;
	public override void Start () {
		base.Start ();
	}
	
	public override void OnMouseDown(){
		base.OnMouseDown ();
	renderer.material.SetFloat ("_Blend", 1);
	}
	// Update is called once per frame
	public override void Update () {
		// Holding Escape runs the same release path and scene load.
		if (Input.GetKey (KeyCode.Escape))
			OnMouseUp ();
	}
	public override void OnMouseUp ()
    {
       base.OnMouseUp ();
        renderer.material.SetFloat("_Blend", 0);
		Application.LoadLevel ("select_stage_ori");

	}
}
