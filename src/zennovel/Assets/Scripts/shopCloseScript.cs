/*
 * Closes the store on release by hiding c_bg, l_bg and this button. It then re-enables the
 * camera's ScoreBar, which the add button disables.
 */
using UnityEngine;

public class close_store : Store_button_click {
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
		l_bg.active = false;
		gameObject.active = false;
		ScoreBar sb = Camera.main.GetComponent<ScoreBar>();
		if(sb){
			sb.enabled = true;
		}
	}
	
	public override void  OnMouseDown(){
		base.OnMouseDown();
	}
}
