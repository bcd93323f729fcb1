/*
 * Plays the completed cart animation with twinkle stars shown at once, then after 0.8 seconds
 * shows the glow if one is assigned.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Completed_cart_effect : MonoBehaviour{
public  Transform  glowEffect;
public  Transform  twinkleStars;

	 public	virtual IEnumerator Start (){

		twinkleStars.active = true;
		animation.Play("Completed_cart_animations");
		yield return new WaitForSeconds(0.8f);
	
		if(glowEffect)
		glowEffect.active = true;
		}

	 public	virtual void  Update (){}
}
