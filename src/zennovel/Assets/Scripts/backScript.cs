/*
 * Handles the store back button, triggered by release or Escape. It adds spentCoins from the
 * "Spent Amount" object to the saved Coins, stores its dynamite count, destroys it, and fades the
 * main camera out toward levelToLoad.
 */
using System;
using UnityEngine;

public class Store_button_back : Store_button_click {
	public string levelToLoad;
	GameObject spentAmount;	
	public string currentStageName;
	
	public override void Start () {
		base.Start();
		
		currentStageName = PlayerPrefs.GetString("CurrentScene");
	}
	
	public override void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			OnMouseUp();
		}
	}
	
	public override void  OnMouseUp (){
		base.OnMouseUp();
		
		Time.timeScale = 1;
		FadeInMainCamera fader = Camera.main.GetComponent<FadeInMainCamera>();
		spentAmount = GameObject.Find("Spent Amount");
		

		//get where customer spent dynamites/coins, add it on top
		if(spentAmount!=null)
		{
			SpentAmount SpentAmountInstance = spentAmount.GetComponent<SpentAmount>();
			PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins") + SpentAmountInstance.spentCoins); 
			// A zero count leaves the saved Dynamites alone; any other count replaces the stored
			// value rather than adding to it.
			if(SpentAmountInstance.purchasedDynamites!=0)
			{
				PlayerPrefs.SetInt("Dynamites", SpentAmountInstance.purchasedDynamites); 
				}
			
			
			Destroy(SpentAmountInstance.gameObject);
		}
		
		//back button
		if(fader){
			print("in camscript if");
			fader.nextLevel = levelToLoad;
			fader.fadeSpeed = 3;
			fader.fadeOut = true;
		}
		
		//give up button
		if(this.transform.name.Equals("Give Up Screen-Yes"))
		{
			print(this.transform.name + " is caller");
			// Only the give-up confirm button resets the current stage's _total preference to 0.
			PlayerPrefs.SetInt(currentStageName+"_total", 0);
		}
	}

}
