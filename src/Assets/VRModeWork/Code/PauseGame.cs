/*
 * Pause button built on Store_button_click. Pressing it, or Escape, disables the cart, pushes the
 * move indicator 2 units back along z and disables it. Releasing it, Escape, or losing application
 * focus sets timeScale to 0, shows pauseScreen and disables the rope's Scale script. Start finds
 * cannon_holder, Empty_rope and Main Camera by name, so those objects must exist when the scene
 * starts.
 */
using UnityEngine;

public class PauseGame : Store_button_click
{
	public Transform pauseScreen;
    public object camScript;
    public Scale scaleScript;
	public cart_move cartMoveScript;
	public Arrow moveIndicatorScript;

	public override void Start () {
		base.Start();
		camScript = Camera.main.GetComponent("FadeInMainCamera");
		cartMoveScript = GameObject.Find("cannon_holder").GetComponent(typeof(cart_move)) as cart_move;
        scaleScript = GameObject.Find("Empty_rope").GetComponent(typeof(Scale)) as Scale;
        moveIndicatorScript = GameObject.Find("Main Camera").GetComponent(typeof(Arrow)) as Arrow;
	}	
	
	public override void OnMouseDown () {
		base.OnMouseDown();
        cartMoveScript.enabled = false;
        Vector3 indicatorPosition = moveIndicatorScript.object1.transform.position;
        // ResumeGame later places the indicator at a fixed position, replacing this shift.
        indicatorPosition.z = indicatorPosition.z-2;
        moveIndicatorScript.object1.transform.position = indicatorPosition;
        moveIndicatorScript.enabled = false;

	}	
	
	public override void Update () {
		if  (Input.GetKeyDown(KeyCode.Escape)) {
          // Escape runs the press steps through the override, then repeats the pause steps itself
          // rather than calling OnMouseUp.
          OnMouseDown();
          Time.timeScale = 0;
          pauseScreen.active = true;
		  scaleScript.enabled = false;
		}
	}		

	public override void OnMouseUp () {
        base.OnMouseUp();
		Time.timeScale = 0;
		pauseScreen.active = true;
		scaleScript.enabled = false;
	}
	
	public virtual void OnApplicationFocus (bool focusStatus) {
		// Only losing focus pauses; regaining focus leaves the game paused until ResumeGame runs.
		if (focusStatus ==  true) return;
		
		// Calls the base release handler directly and repeats the pause steps. Unlike the Escape
		// path, it neither disables the cart nor moves the indicator.
		base.OnMouseUp ();
		Time.timeScale = 0;
		pauseScreen.active = true;
		scaleScript.enabled = false;
	}
	
}
