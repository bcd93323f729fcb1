/*
 * Clicking this object calls Request on the assigned PlayHaven content requester.
 */
using UnityEngine;

public class PlayhavenAd : MonoBehaviour
{
	
	public PlayHaven.PlayHavenContentRequester PlayHaven;
	
	public virtual void Start () {
		
	}	
	
	public virtual void OnMouseDown () {
		PlayHaven.Request();
	}	
}
