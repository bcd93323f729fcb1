/*
 * Swings this object back and forth around its local z axis while rotation is on. Each physics
 * step it also picks a cart animation and a cover animation from the current tilt and from flags
 * held by the rope's Scale component and the claw's ClawWorking component. Start finds those
 * components, and an optional indicator object, by their scene names. ToggleRotation flips
 * rotation on or off and shows the new state on the indicator.
 */
using UnityEngine;

public class CanonHandle : MonoBehaviour {
	
	public bool doRotation = true;
	public GameObject cart;
	public int minAngle = 90;
	public int maxAngle = 75;
	public Scale ropeScript;
	public Cart_Animations cartAnim;
	public Cover_Anim coverAnim;

	public ClawWorking clawWorking;
    
	/// <summary>
	/// Sine frequency for the swing; at 1.3 one full swing takes about 2π/1.3 ≈ 4.8 s.
	/// </summary>
	float speed=1.3f;

    public GameObject doRotationBool;


	// Use this for initialization
	void Start () 
	{
		ropeScript = (Scale) GameObject.Find("Empty_rope").GetComponent(typeof(Scale));
		cartAnim = (Cart_Animations) GameObject.Find("cart0").GetComponent(typeof(Cart_Animations));
		coverAnim = (Cover_Anim) GameObject.Find("cover").GetComponent(typeof(Cover_Anim));

        clawWorking = (ClawWorking)GameObject.Find("claw").GetComponent(typeof(ClawWorking));

        doRotationBool = GameObject.Find("doRotationBool");

        // The indicator may not exist in the scene, so every use of it is null-checked.
        if (doRotationBool) doRotationBool.SetActive(doRotation);

    }	
	
	void FixedUpdate () 
	{
		if(doRotation)
		{ 
			// A nonzero fromCardboard setting swings faster and half as far: frequency 1.95, peak
			// 0.325.
			if (PlayerPrefs.GetInt("fromCardboard") == 0)
			{
				Quaternion rot = transform.localRotation;
				// This writes the raw quaternion z component, not an angle in degrees. The sine
				// keeps it within -0.65..0.65, so the ±0.4 thresholds below are crossed only near
				// the ends of the swing.
				rot.z = Mathf.Sin(Time.time * speed) * (.65f);
				transform.localRotation = rot;
			}
			else
			{
				Quaternion rot = transform.localRotation;
				rot.z = Mathf.Sin(Time.time * speed * 1.5f) * (.65f / 2);
				transform.localRotation = rot;
			}
		
		}
		
		// The branches are tested in order and only the first true one plays. cartIncline, which
		// Scale keeps true for 0.25 s after a launch click, is checked before the claw's collected
		// flag.
		if(transform.localRotation.z >= 0.4f && ropeScript.cartIncline)
		{
			cartAnim.cartAnim();
			coverAnim.CoverMove();
		}
		else if(transform.localRotation.z <= -0.4f && ropeScript.cartIncline)
		{	
			cartAnim.CartRightAnim();
			coverAnim.CoverMove();
		}
		
		else if((transform.localRotation.z < 0.4f || transform.localRotation.z > -0.4f) && ropeScript.cartIncline)
		{
			cartAnim.CartUpDown();
			coverAnim.CoverMove();
		}

		else if((transform.localRotation.z < 0.4f && transform.localRotation.z > -0.4f) && clawWorking.collected)
		{	
			cartAnim.CartUpDownSlow();
			coverAnim.CoverMoveSlow();
		}
		
		
		else if(transform.localRotation.z >= 0.4f  && clawWorking.collected)
		{
			cartAnim.CartRightAnimSlow();
			coverAnim.CoverMove();
		}
		
		else if(transform.localRotation.z <= -0.4f && clawWorking.collected)
		{	
			cartAnim.CartRightAnimSlow();
			coverAnim.CoverMoveSlow();
		}
	
	}

    /// <summary>
    /// Scale calls this once when the claw fires and again when it returns.
    /// </summary>
    public void ToggleRotation()
    {
        if (doRotation == true) doRotation = false;
        else if (doRotation == false) doRotation = true;

        if(doRotationBool) doRotationBool.SetActive(doRotation);
    }
}
