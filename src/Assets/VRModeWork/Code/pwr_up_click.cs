/*
 * Gathers every object tagged "Power Up" at start and logs a message on mouse release.
 */
using UnityEngine;

public class pwr_up_click : MonoBehaviour
{
	
	public GameObject[] powerUps;
	
	public virtual void Start () {
		powerUps = GameObject.FindGameObjectsWithTag("Power Up");
	}	

	public virtual void OnMouseUp () {
		print("Power up clicked");
	}
}
