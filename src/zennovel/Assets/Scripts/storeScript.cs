/*
 * Opens the store on release by activating c_bg and cls. It hides the player dynamite and coin
 * displays found at Start and disables the camera's ScoreBar.
 */
using UnityEngine;

public class Store_button_add : Store_button_click {
	public GameObject c_bg;
	public GameObject cls;
	GameObject playerDynamites;
	GameObject playerCoins;

	public override void Start () {
		base.Start();
		playerDynamites = GameObject.Find("Player Dynamites");			
		playerCoins = GameObject.Find("Player Coins");			
	}
	
	public override void Update () {
	}
	
	public override void  OnMouseUp (){
		base.OnMouseUp();
		 
		c_bg.active = true;
		cls.active = true;
		
		// Both displays must have been found; if either is missing, neither is hidden.
		if(playerDynamites != null && playerCoins != null)
		{
			playerDynamites.SetActive(false);
			playerCoins.SetActive(false);
		}
		
		ScoreBar sb = Camera.main.GetComponent<ScoreBar>();
		if(sb){
			sb.enabled = false;
		}
	}
	
	public override void OnMouseDown(){
		base.OnMouseDown();
	}
}
