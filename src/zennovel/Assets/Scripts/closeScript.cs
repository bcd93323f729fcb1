/*
 * Loads openscreen_gm on release, skipping the base release sound and blend reset.
 */
using UnityEngine;

public class Store_button_close : Store_button_click {
	
	public override void Start () {
		base.Start();
	}
	
	public override void Update () {
	}
	
	public override void  OnMouseUp (){ 
		Application.LoadLevel("openscreen_gm");
	}
}
