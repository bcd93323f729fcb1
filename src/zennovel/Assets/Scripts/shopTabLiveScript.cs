/*
 * After the base release handling, shows l_bg and hides c_bg, switching the store to this tab.
 */
using UnityEngine;

public class tab_live : Store_button_click {
	public GameObject c_bg;
	public GameObject l_bg;
	
	public override void Start () {
		base.Start();
	}
	
	public override void Update () {
	}
	
	public override void  OnMouseUp (){ 
		base.OnMouseUp();
		
		c_bg.active = false;
		l_bg.active = true;
	}
	
	public override void  OnMouseDown(){
		base.OnMouseDown();
	}
}
