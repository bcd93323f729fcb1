/*
 * Lets the player drag this object sideways with the mouse. Once it has been dragged to the right
 * of its start, Update slides it to a fixed point 6.200721 units right of the start.
 */
using UnityEngine;
using System.Collections;

public class MoveStages : MonoBehaviour
{
	public bool flag;
	public float downTime;
	public Vector3 currPos;
	public Vector3 initPos;
	public bool lerpFlag=false;
	
	public virtual void Start () {
		initPos = transform.position;
	}	

	public virtual IEnumerator  OnMouseDown () {
		Vector3 screenSpace = Camera.main.WorldToScreenPoint(transform.position); // z axis is depth
		// The offset between the object and the world point under the cursor keeps the grab point
		// under the cursor instead of snapping the object's centre to it.
		Vector3 offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
		
		while ( Input.GetMouseButton(0)) {
			// Refreshed on every held frame, so downTime ends up as the time of the last frame
			// before release, and the slide in Update is timed from that moment.
			downTime = Time.time;
			 // track mouse position.
			Vector3 curScreenSpace = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
	 
	         // convert screen position to world position with offset changes.
		     Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace) + offset;
	 
	         // save position.
		    curPosition.y = transform.position.y;
			// Only x follows the mouse; y and z are pinned to their current values.
			curPosition.z = transform.position.z;
		    transform.position = curPosition;
            if (transform.position.x>initPos.x) lerpFlag = true;
			yield return null;
		}
	}
		
	public virtual void Update () {
		if (lerpFlag==true)
		{
           // The slide always starts from initPos. t = (Time.time - downTime) * 0.5 reaches 1 two
           // seconds after downTime. For example, one second after release t is 0.5, so x is
           // initPos.x + 3.1.
           transform.position = Vector3.Lerp(initPos, new Vector3 (initPos.x+6.200721f, initPos.y,initPos.z), (Time.time-downTime)*0.5f);
           // Lerp clamps t at 1, so x lands exactly on the target and the slide stops.
           if (transform.position.x>=initPos.x+6.200721f) lerpFlag = false;
		}
	}
}
