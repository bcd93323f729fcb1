/*
 * On each left click, casts a ray from the main camera through the mouse and sets yourObject's x
 * to the hit point's x; on a miss it reuses the last hit x, which starts at 0.
 */
using UnityEngine;

[System.Serializable]
public class nt_usd_move_old_test1 : MonoBehaviour {
	
	private float mouseposX = 0;
	private Vector3 rayHitWorldPosition = Vector3.zero;
	public Transform yourObject;
	
	void  Update ()
    {		
		
		if( Input.GetKeyDown(KeyCode.Mouse0)  ){
			
			RaycastHit rayHit;
			
			if( Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out rayHit) ){
				
				rayHitWorldPosition = rayHit.point;
				print("rayHit.point : "+ rayHit.point+ " (rayHitWorldPosition)");
				mouseposX = rayHit.point.x ;
			}
			
			Vector3 objectPosition = yourObject.position;
			objectPosition.x = mouseposX;
			yourObject.position = objectPosition;
			
		}
		
	}
}
