/*
 * Every frame sets the object's world x to Time.time wrapped into 0 to 0.5, keeping y and z. The
 * object sweeps right and jumps back twice a second.
 */
using UnityEngine;

public class Pingpong : MonoBehaviour
{
	
	public virtual void Start () {
		
	}	
		
	public virtual void Update () {
		Shake();
	}
	
	public virtual void Shake () {
	    Vector3 shakePosition = transform.position;
	    shakePosition.x = Mathf.Repeat(Time.time, 0.5f);
	    transform.position = shakePosition;
	}	
	
}
