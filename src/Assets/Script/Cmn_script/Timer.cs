/*
 * Counts totalTime seconds (11 by default) down from level load and writes the number to the
 * GUIText, adding a leading zero from 1 to 9.
 */
using UnityEngine;

[System.Serializable]
public class Timer : MonoBehaviour
{
	public float timeRemaining;
	public float totalTime;
	public string timeR;
	public Transform TimeUp;

	public Timer ()
	{
		totalTime = 11;
	}

	public virtual void  Start ()
	{
	}

	public virtual void  FixedUpdate ()
	{
		// Example: at 3.6 s, 11 − 3.6 = 7.4 rounds to 7 and shows "07"; a value of 0 shows "0"
		// unpadded.
		timeRemaining = Mathf.RoundToInt (totalTime - Time.timeSinceLevelLoad);
		timeR = timeRemaining.ToString ();
		if (timeRemaining < 10 && timeRemaining > 0) {
			timeR = "0" + timeRemaining.ToString ();
		}
		// Below zero the text is no longer updated, so the display stays at its last value.
		if (timeRemaining < 0) {
			timeRemaining = 0;
		} else {
			guiText.text = timeR;
		}			
	}
}
