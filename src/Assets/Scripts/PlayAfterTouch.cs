/*
 * Plays the attached AudioSource when an object named "claw" enters this trigger and the
 * PlaySfxAudio preference is 1.
 */
using UnityEngine;

public class PlayAfterTouch : MonoBehaviour
{
	
	public virtual void OnTriggerEnter (Collider other) {
		if ((other.name).Equals("claw") && PlayerPrefs.GetInt("PlaySfxAudio")==1) (GetComponent(typeof(AudioSource)) as AudioSource).audio.Play();
	}
}
