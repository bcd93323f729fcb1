	using UnityEngine;
	using System.Collections;
	
	
	public class ScoreTest : MonoBehaviour 
		{
		
		public float fadeDuration;
		public	float startTime;  //time to wait
	
	
	
	
	
		/// <summary>
		/// Waits one second, then raises _Cutoff from 0 to 1 over fadeDuration. During the wait the
		/// value set is negative. With fadeDuration at 0 or below, the loop never runs.
		/// </summary>
		public IEnumerator Start () 
		{
		startTime = Time.time + 1;
		while(Time.time - startTime < fadeDuration)
			{
			// Calculate the fade value (goes from 0 to 1)
			float fadeValue = (Time.time - startTime) / fadeDuration;
			
			// Set the _Cutoff value on the target render's material
			renderer.material.SetFloat("_Cutoff", fadeValue);
			
			yield return null;
			}
		}
	
	
}
