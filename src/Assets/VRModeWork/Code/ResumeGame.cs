/*
 * Resume button that undoes PauseGame. Pressing it sets _Blend to 1 and disables the move
 * indicator. Releasing it resets _Blend, places the indicator over the cart, hides pauseScreen,
 * restores timeScale 1 and re-enables the cart, rope and indicator scripts.
 */
using UnityEngine;

public class ResumeGame : Store_button_click
{
	public Transform pauseScreen;
    public Scale scaleScript;
    public cart_move cartMoveScript;
	public Arrow moveIndicatorScript;
	
	public override void Start () {
		base.Start();
        cartMoveScript = GameObject.Find("cannon_holder").GetComponent(typeof(cart_move)) as cart_move;
        scaleScript = GameObject.Find("Empty_rope").GetComponent(typeof(Scale)) as Scale;
        moveIndicatorScript = GameObject.Find("Main Camera").GetComponent(typeof(Arrow)) as Arrow;
	}	

	public override void OnMouseDown () {
		base.OnMouseDown ();
		renderer.material.SetFloat("_Blend",1);
		moveIndicatorScript.enabled = false;
	}	
	
	public override void OnMouseUp () {
        base.OnMouseUp();
		renderer.material.SetFloat("_Blend",0);
		// The indicator's x follows the cart, while y and z are fixed values, replacing the z
		// shift that PauseGame applied.
		moveIndicatorScript.object1.transform.position = new Vector3(cartMoveScript.transform.position.x, 2.050334f,  -1.874007f);
        pauseScreen.active = false;
		Time.timeScale = 1;
		cartMoveScript.enabled = true;
		scaleScript.enabled = true;
		moveIndicatorScript.enabled = true;
	}
}
