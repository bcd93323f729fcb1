/*
 * Handles the retry button. While saved lives remain, it spends one, sets the time scale back to
 * 1, destroys the Spent Amount object that persists across scenes, has the main camera's fade
 * script fade out toward storeLevel, and turns off this button's and the overlay buttons'
 * colliders so nothing else fires during the fade. With no lives left, it shows the b_coins and
 * cls objects instead.
 */
using UnityEngine;

//Retry Button
[System.Serializable]
public class Retry : Store_button_click
{
	public string storeLevel;
	internal FadeInMainCamera camScript;
	public Transform b_coins;
	public Transform cls;

	
	public Transform resumeBtn;
	public Transform giveUpBtn;
	public Transform musicBtn;
	public Transform soundBtn;
	public Transform helpBtn;
	public Transform addBtn;
	
	public override void Start () 
	{
		base.Start();
		
		
		// References are looked up by object name at start and replace any values set in the
		// inspector.
		camScript = (FadeInMainCamera)UnityEngine. Camera.main.GetComponent(typeof(FadeInMainCamera));
		resumeBtn =  UnityEngine.GameObject.Find("Resume").transform;
		giveUpBtn =  UnityEngine.GameObject.Find("GiveUp").transform;
		musicBtn =  UnityEngine.GameObject.Find("music").transform;
		soundBtn =  UnityEngine.GameObject.Find("Sound").transform;
		helpBtn =  UnityEngine.GameObject.Find("Help").transform;
		addBtn =  UnityEngine.GameObject.Find("Add").transform;

	}
	
	public override void OnMouseDown()
	{
	base.OnMouseDown();
	}
	
	public override void OnMouseUp()
	{
		base.OnMouseUp();
	
	if (PlayerPrefs.GetInt("Lives")>0)
	{
			Time.timeScale = 1; 
			PlayerPrefs.SetInt("Lives", PlayerPrefs.GetInt("Lives")-1);
		
		GameObject spentAmount = GameObject.Find("Spent Amount");
		if (spentAmount!=null)
	Destroy(spentAmount.gameObject);
	
		camScript.nextLevel = storeLevel;
		camScript.fadeIn = false;
		camScript.fadeOut=true;
		collider.enabled =false;
		resumeBtn.collider.enabled = false;
		giveUpBtn.collider.enabled = false;
		musicBtn.collider.enabled = false;
		soundBtn.collider.enabled = false;
		helpBtn.collider.enabled = false;
		addBtn.collider.enabled = false;
	}
	else if (PlayerPrefs.GetInt("Lives")<=0)
	{
		
		b_coins.active = true;
		cls.active = true;
	}
	
	}
}
