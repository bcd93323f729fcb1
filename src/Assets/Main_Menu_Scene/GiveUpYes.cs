/*
 * On release, restores normal time and destroys the "Spent Amount" object. It then disables the
 * ScoreBar and has the main camera's FadeInMainCamera fade out at speed 3 and load levelToLoad.
 */
using UnityEngine;

[System.Serializable]
public class GiveUpYes : Store_button_click {

	// Use this for initialization
	public string levelToLoad;
    public GiveUpYes()
    { 
    }
	public override void Start () 
	{

	}
	// Update is called once per frame
	public override void Update () {
	
	}
	public override void OnMouseUp ()
    {
		base.OnMouseUp();
		// FixedUpdate does not run while timeScale is 0, so resetting it lets the camera fade
		// advance.
		Time.timeScale = 1f;
		FadeInMainCamera fadeScript=(FadeInMainCamera) Camera.main.GetComponent (typeof (FadeInMainCamera));
        GameObject spentAmount = GameObject.Find("Spent Amount");
        Destroy(spentAmount);
        ScoreBar getScript = (ScoreBar)GameObject.Find("Score and Time Controller").GetComponent(typeof(ScoreBar));
        if (getScript)
            getScript.enabled = false;
		fadeScript.nextLevel=levelToLoad;
		fadeScript.fadeSpeed=3;
		fadeScript.fadeOut = true;
	}
}
