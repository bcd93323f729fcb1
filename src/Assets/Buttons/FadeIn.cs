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
	public FadeIn() {
		fadeSpeed = 0.2f;
		drawDepth = -1000;
		fadeDir = -1;
		
	}
    public virtual IEnumerator Start()
    {
        alpha = 0;
        yield return new WaitForSeconds(4);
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
            float a = Mathf.Lerp(0, 1, Time.time / 2);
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

            float a = Mathf.Lerp(1, 0, Time.time / 2);
            Color tempColor = GUI.color;
            tempColor.a = a;
            GUI.color = tempColor;
            GUI.DrawTexture(new Rect(0, 0, Screen.width + 30, Screen.height + 30), fadeTexture);

           
            

        }

    }
}
