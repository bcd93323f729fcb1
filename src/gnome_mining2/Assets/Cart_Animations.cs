/*
 * Plays the cart's left-lift, right-lift and up-down clips once each. Normal variants run at
 * speeds 2, 2 and 1.5; slow variants run at 1.5, 1.5 and 1.0. CanonHandle chooses which one to
 * call from the handle's tilt, the rope's cartIncline and the claw's collected flag.
 */
using UnityEngine;

public class Cart_Animations : MonoBehaviour {

	public void cartAnim()
	{
		// The wrap mode is set to Once before each play so the clip stops at its end instead of
		// looping.
		animation["cart_Left_lift"].wrapMode = WrapMode.Once;
		animation["cart_Left_lift"].speed = 2;
		animation.Play("cart_Left_lift");
	}
	
	public void CartRightAnim()
	{
		animation["cart_Right_lift"].wrapMode = WrapMode.Once;
		animation["cart_Right_lift"].speed = 2;
		animation.Play("cart_Right_lift");
			
	}
	
	
	public void CartUpDown()
	{
		animation["cart_up_down"].wrapMode = WrapMode.Once;
		animation["cart_up_down"].speed = 1.5f;
		animation.Play("cart_up_down");
			
	}
	
	public void cartAnimSlow()
	{
		animation["cart_Left_lift"].wrapMode = WrapMode.Once;
		animation["cart_Left_lift"].speed = 1.5f;
		animation.Play("cart_Left_lift");
	}
	
	public void CartRightAnimSlow()
	{
		animation["cart_Right_lift"].wrapMode = WrapMode.Once;
		animation["cart_Right_lift"].speed = 1.5f;
		animation.Play("cart_Right_lift");
	}
	
	public void CartUpDownSlow()
	{
		animation["cart_up_down"].wrapMode = WrapMode.Once;
		animation["cart_up_down"].speed = 1.0f;
		animation.Play("cart_up_down");
			
	}
}
