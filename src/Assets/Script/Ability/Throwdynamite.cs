/*
 * Throws a dynamite from the cart at a clicked "Power Up" target once DoThrow has armed the
 * ability and the claw holds an item. Start looks up the miner, claw, rope and cart scripts by
 * object name, and Update depends on them. Update checks the click and rope length, spawns the
 * dynamite at cart0 and starts Throw. Throw moves the dynamite toward target, blows up one tagged
 * object under target's parent, and then resets the shared flags so the next throw can begin.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Throwdynamite : MonoBehaviour
{
	public bool doThrow;
	public Transform dynamitePrefab;
	public Transform cart;
	public Transform target;
	public int no;
	public Transform dynamite;
	public Scale ropeScript;
	public bool childAttached;
	public Transform explosionSprite;
	public cart_move cartMove;
	public Transform rope;
	internal Transform cart0;
	public ClawWorking clawScript;
	public miner_man_sprite minerManSprite;

	public virtual void  Start ()
	{
		minerManSprite = (miner_man_sprite)GameObject.Find("miner_man").GetComponent(typeof(miner_man_sprite));
		clawScript = (ClawWorking)GameObject.Find("claw").GetComponent(typeof(ClawWorking));
		cart0 = GameObject.Find("cart0").transform;
		rope = GameObject.Find("Empty_rope").transform;
		ropeScript = (Scale)rope.GetComponent(typeof(Scale));
		cart = GameObject.Find("cannon_holder").transform;
		cartMove = (cart_move)cart.GetComponent (typeof(cart_move));
	}

	public virtual void  Update ()
	{
		// clawScript.item must be set, so a throw is only possible while the claw is holding
		// something.
		if (Input.GetMouseButtonDown(0) && doThrow == true &&  clawScript.item) {
			print("DoThrow is "+doThrow);
			RaycastHit hit = new RaycastHit();
			// The rope must be stretched past a y scale of 1.2, and the raycast from the mouse
			// must hit a collider tagged "Power Up".
			if (!(rope.localScale.y <= 1.2f) && Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && hit.collider.tag == "Power Up") {	
				minerManSprite.throwDinamite = true;
				minerManSprite.canThrowDynamite = false;
	 			cartMove.playIdle = false;
				// The rope stops here; Throw sets speed back to 24 only when something is
				// destroyed.
				ropeScript.speed = 0;
				// no counts the clicks that pass the checks since the last reset in Throw. Only
				// the first click (no == 1) spawns a dynamite, so extra clicks during a throw
				// don't start a second one.
				no += 1;
				if (no == 1) {				 
					if (!(rope.localScale.y <= 1.2f)) {
						cartMove.moveFlag = false;
						dynamite = (Transform)Instantiate (dynamitePrefab, cart0.position, cart0.rotation);
						if (doThrow) {
							StartCoroutine ("Throw");
						}
						if (dynamite.gameObject != null) {
							// The spawned dynamite is destroyed after one second whether or not
							// Throw has reached the target.
							Destroy (dynamite.gameObject, 1);
						}
					}
				}
			}
		}
	}

	public virtual void  DoThrow ()
	{
		doThrow = true;
	}

	public virtual IEnumerator  Throw ()
	{
		// Takes one off the saved dynamite count for each throw.
		PlayerPrefs.SetInt ("Dynamites", PlayerPrefs.GetInt ("Dynamites") - 1);
		// i starts at 0.1 and grows by 0.03 per frame while below 1, so the loop runs about 30
		// frames.
		float i = 0.1f;
		while (i < 1) {
			ropeScript.speed = 0;
			if (dynamite && cart && target) {
				dynamite.RotateAround (Vector3.zero, new Vector3 (0, 0, 1), 30);
				dynamite.position = Vector3.Lerp (cart.position, target.position, i);
			}
			if (target && dynamite.position == target.position) {
				Component[] allChildren = target.parent.GetComponentsInChildren (typeof(Transform));
				for (int j = 0, len = allChildren.Length; j < len; j++) {
					if( ((Transform)allChildren[j]).gameObject.tag == "Static Collectable"
						|| ((Transform)allChildren[j]).gameObject.tag == "Critter" 
						|| ((Transform)allChildren[j]).gameObject.tag == "Poison" 
						|| ((Transform)allChildren[j]).gameObject.tag == "RedGhost" 
						|| ((Transform)allChildren[j]).gameObject.tag == "BlueGhost" ){
						if (((Transform)allChildren [j]).name != "rope") {
							Destroy (dynamite.gameObject);
							Destroy (((Transform)allChildren [j]).gameObject);	
							if (explosionSprite) {
								Transform	explosion = (Transform)Instantiate (explosionSprite, ((Transform)allChildren [j]).position, ((Transform)allChildren [j]).rotation);
								Destroy (explosion.gameObject, 0.8f);
							}
							
							ropeScript.speed = 24;
						}
						// The loop stops at the first matching child even when that child is named
						// "rope", so each frame destroys at most one object.
						break;
					}
				}
			}
			yield return null;
			i += 0.03f;
		}
		// These resets clear no and doThrow, so a new DoThrow call and click are needed for the
		// next throw.
		doThrow = false;
		clawScript.childCount = 0;
		childAttached = false;
		no = 0;
		minerManSprite.throwDinamite = false;
		minerManSprite.canThrowDynamite = true;
		cartMove.playIdle = true;
	}
}
