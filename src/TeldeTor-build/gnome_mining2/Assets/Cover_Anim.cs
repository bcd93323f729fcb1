/*
 * Plays the cover's "cover_anim" clip once, at speed 3 through CoverMove or 2.2 through
 * CoverMoveSlow; CanonHandle picks which one.
 */
using UnityEngine;

public class Cover_Anim : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	public void CoverMove () 
	{
		animation["cover_anim"].wrapMode = WrapMode.Once;
		animation["cover_anim"].speed = 3;
		animation.Play("cover_anim");
	}
	
	public void CoverMoveSlow () 
	{
		animation["cover_anim"].wrapMode = WrapMode.Once;
		animation["cover_anim"].speed = 2.2f;
		animation.Play("cover_anim");
	}
	
}
