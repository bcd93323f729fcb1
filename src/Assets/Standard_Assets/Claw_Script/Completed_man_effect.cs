/*
 * Plays the completed cart animation, then after 0.8 seconds shows the glow effect.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Completed_man_effect : MonoBehaviour{
public  Transform  glowEffect;

	 public virtual IEnumerator Start (){
		animation.Play("Completed_cart_animations");
		yield return new WaitForSeconds(0.8f);
	
		glowEffect.active = true;
		}

	 public	virtual void  Update (){}
}
