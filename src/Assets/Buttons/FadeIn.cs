/*
 * Draws fadeTexture over the whole screen from OnGUI and changes its opacity over two seconds.
 * Start waits four seconds, records the time and turns on the fade-out, whose opacity drops
 * linearly from 1 to 0. The fade-in path does the reverse once doFadeIn is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FadeIn : MonoBehaviour {
    
    public Texture2D fadeTexture;
    public float fadeSpeed;
    public int drawDepth;
    public bool doFadeIn = false;
    public float alpha;
    public int fadeDir;
	public bool doFadeOut;
	float fadeInStart, fadeOutStart;
	public FadeIn() {
		fadeSpeed = 0.2f;
		drawDepth = -1000;
		fadeDir = -1;
		
	}
    public virtual IEnumerator Start()
    {
        alpha = 0;
        yield return new WaitForSeconds(4);
        fadeOutStart = Time.time;
        doFadeOut = true;
    }
    public virtual void OnGUI()
    {

        if (doFadeOut)
            DoFadeOut();
        if (doFadeIn)
            DoFadeIn();
    }

    public virtual void DoFadeIn()
    {
        if (doFadeIn == true)
        {
            alpha += fadeDir * fadeSpeed * Time.deltaTime;
            alpha = Mathf.Clamp01(alpha);
            print(Screen.width);
            if (fadeInStart == 0) fadeInStart = Time.time;
            // fadeInStart is set on the first call, so opacity goes from 0 to 1 over two seconds.
            // One second in, (t - start) / 2 = 0.5 gives half opacity; Lerp clamps t, so it then
            // stays at 1.
            float a = Mathf.Lerp(0, 1, (Time.time - fadeInStart) / 2);
            Color tempColor = GUI.color;
            tempColor.a = a;
            GUI.color = tempColor;
            GUI.DrawTexture(new Rect(0, 0, Screen.width , Screen.height), fadeTexture);
        
           
        }

    }

    public virtual void DoFadeOut()
    {
        if (doFadeOut)
        {
            alpha += -fadeDir * fadeSpeed;
            alpha = Mathf.Clamp01(alpha);

            // Example: 1.5 seconds after fadeOutStart, t = 0.75 and opacity is 0.25; from two
            // seconds on it stays 0. GUI.color keeps this alpha for anything drawn after it in the
            // same pass.
            float a = Mathf.Lerp(1, 0, (Time.time - fadeOutStart) / 2);
            Color tempColor = GUI.color;
            tempColor.a = a;
            GUI.color = tempColor;
            GUI.DrawTexture(new Rect(0, 0, Screen.width + 30, Screen.height + 30), fadeTexture);

           
            

        }

    }
}
