/*
 * Reparents any entering collider tagged Claw under this object, so it moves with it.
 */
using UnityEngine;

public class Static_Collectable : MonoBehaviour {
	
	
	public void Start () {
	
	}
	
	
		public void Update () {
	
	}
	
	public void OnTriggerEnter(Collider other)
	{
		
		if(other.gameObject.tag == "Claw")
		{
			
			other.transform.parent = transform;
	
		}
		
		
	}
	
}
