/*
 * Draws a full-screen texture at GUI depth -10, tinted by currentColor, which moves from endColor
 * to startColor as the time since level load approaches duration.
 */
using UnityEngine;

[System.Serializable]
public class FadeOutMainCamera : MonoBehaviour {
	
	public Texture2D fadeTexture;
	public Color startColor=Color.white;
	public Color endColor = new Color(0f, 0f, 0f, 0f);
	public float duration=3f;
	Color currentColor;


	// Use this for initialization
	public virtual void Start () {
		currentColor = endColor;
	
	}
	
	public virtual void OnGUI () {
	
		GUI.depth = -10;
		GUI.color = currentColor;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeTexture);
		
	}
	
	public virtual void FixedUpdate () 
	{
		
		if(currentColor!=startColor)
		{
			
			// With duration 3, 1.5 seconds after load gives the midpoint. Lerp clamps, so the
			// colour ends at startColor and the updates stop.
			currentColor=Color.Lerp(endColor,startColor,Time.timeSinceLevelLoad/duration);
			print (currentColor);
		}
	}
}
