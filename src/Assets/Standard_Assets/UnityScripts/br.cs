/*
 * Each mouse release toggles the main camera's AudioSource, stopping it when soundOn is true and
 * playing it otherwise, then flips soundOn to match.
 */
using UnityEngine;

public class SoundToggle : MonoBehaviour
{
	public bool soundOn = true;
	
	public virtual void OnMouseUp () {
		
		if (soundOn) {
			Camera.main.audio.Stop();
            soundOn = false;
		} else if (!soundOn) {
       		Camera.main.audio.Play();
            soundOn = true;
		}
	}
}
