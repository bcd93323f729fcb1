/*
 * Fades a GUITexture in fixed steps. fadeIn lowers its alpha by fadeSpeed per second until it
 * reaches 0. Otherwise fadeOut raises it until it reaches 1, then loads nextLevel if that is not
 * null. fadeIn wins when both flags are set.
 */
using UnityEngine;

[System.Serializable]
public class FadeInMainCamera : MonoBehaviour {
	public string nextLevel;
	public GUITexture fadeTexture;
	internal float fadeSpeed;
	public bool fadeIn;
	
	public bool fadeOut;

	public FadeInMainCamera() 
	{
		fadeSpeed = 1.0f;
	}
	public virtual void FixedUpdate ()
	{
		if(fadeIn == true)
		{
			float f =  fadeTexture.color.a - (fadeSpeed * Time.deltaTime);
			Color tempColor = fadeTexture.color;
			tempColor.a=f;
			fadeTexture.color=tempColor;
			
				if(fadeTexture.color.a <= 0)
					fadeIn = false;
			
		}
		else if(fadeOut == true)
		{
			fadeIn = false;
			
			float f =  fadeTexture.color.a + (fadeSpeed * Time.deltaTime);
			Color tempColor = fadeTexture.color;
			tempColor.a=f;
			fadeTexture.color=tempColor;
			
			// With fadeSpeed 1, a full rise from 0 takes about one second; GiveUpYes sets 3, which
			// takes about a third of that.
			if(fadeTexture.color.a >= 1)
			{
				fadeOut = false;
				if (nextLevel!=null)
					Application.LoadLevel(nextLevel);
			}
		}
	}
}
