using UnityEngine;
using System.Collections;

public class LoadLevelFadeIn : MonoBehaviour {
	
	public string levelToLoad;
	
	// the texture used as the fade
	public Texture2D fadeTexture;
	
	// the speed at which the fade should occur, lower is slower
	public float fadeSpeed = 0.2f;
	
	// the to put the texture on top of all other GUI features
	public int drawDepth = -1000;
	
	// the alpha level of the fade
	private float alpha = 1;
	
	// the direction the fade should goign at first, 1 is fade in, -1 is fade out
	private int fadeDir = -1;
	
	public bool flag;
/// <summary>
/// Unity runs OnMouseUp as a coroutine. This starts the main camera's FadeIn, gives it 2 seconds,
/// then loads levelToLoad.
/// </summary>
public IEnumerator OnMouseUp()
	{
	
	FadeIn fadeInScript = (FadeIn)Camera.main.GetComponent("FadeIn");
	fadeInScript.doFadeIn=true;
	yield return new WaitForSeconds(2);
			Application.LoadLevel(levelToLoad);
		 	}     
}//class ends
