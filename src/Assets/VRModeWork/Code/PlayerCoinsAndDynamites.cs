/*
 * Every frame reads the Dynamites and Coins preferences and shows each as a row of digit quads.
 * Each quad gets numberTextures[digit] as its main texture, and unused places are hidden.
 * numberTextures is indexed by digit value, so it needs the images for 0 to 9 in that order.
 * Dynamites use up to two quads and coins up to four. Either display is skipped when its array is
 * empty.
 */
using UnityEngine;

public class PlayerCoinsAndDynamites : MonoBehaviour
{
	public Transform[] dynamitesNo;
	public Transform[] coinsNo;
	public int coins;
	public int dynamites;
    public Texture[] numberTextures;
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
		if (dynamitesNo.Length > 0 ) {
			
			dynamites = PlayerPrefs.GetInt("Dynamites");
			// A single digit is shown on quad 0, and quad 1 is hidden.
			if (dynamites<=9)  {
				dynamitesNo[0].renderer.material.SetTexture("_MainTex", numberTextures[dynamites]);
				dynamitesNo[1].active = false;	
			}

			 if (dynamites>9)  {
			   if (!dynamitesNo[1].active) dynamitesNo[1].active = true;			
			   // Example 37: 37 / 10 = 3 goes on quad 0, and 37 % 10 = 7 on quad 1.
			   dynamitesNo[0].renderer.material.SetTexture("_MainTex", numberTextures[dynamites/10]);
			   dynamitesNo[1].renderer.material.SetTexture("_MainTex", numberTextures[dynamites%10]);	
			 }		
		}
		
		if (coinsNo.Length > 0 ) {
			coins = PlayerPrefs.GetInt("Coins");

			if (coins<=9)  {
				 coinsNo[0].renderer.material.SetTexture("_MainTex", numberTextures[coins]);
				 coinsNo[1].active = false;
				 coinsNo[2].active = false;
				 coinsNo[3].active = false;			
			}

			// Example 45: quad 0 shows 4, quad 1 shows 5, and the two higher quads are hidden.
			if (coins>9 && coins<=99) {
				coinsNo[1].active = true;
			 	coinsNo[0].renderer.material.SetTexture("_MainTex", numberTextures[coins/10]);
			 	coinsNo[1].renderer.material.SetTexture("_MainTex", numberTextures[coins%10]);
				coinsNo[2].active = false;
				coinsNo[3].active = false;			
			}
			
			if (coins>99 && coins<=999) {
				coinsNo[1].active = true;
				coinsNo[2].active = true;
			 	// Example 582: 582 / 100 = 5, (582 % 100) / 10 = 8, and 582 % 10 = 2.
			 	coinsNo[0].renderer.material.SetTexture("_MainTex", numberTextures[coins/100]);
			 	coinsNo[1].renderer.material.SetTexture("_MainTex", numberTextures[(coins%100)/10]);
			 	coinsNo[2].renderer.material.SetTexture("_MainTex", numberTextures[coins%10]);
			 	coinsNo[3].active = false;
			}

			if (coins>999) {			
				coinsNo[1].active = true;
				coinsNo[2].active = true;
				coinsNo[3].active = true;
 			    // Example 4071: 4071 / 1000 = 4, (4071 % 1000) / 100 = 0, (4071 % 100) / 10 = 7,
 			    // and (4071 % 100) % 10 = 1.
 			    coinsNo[0].renderer.material.SetTexture("_MainTex", numberTextures[coins/1000]);
 			    coinsNo[1].renderer.material.SetTexture("_MainTex", numberTextures[(coins%1000)/100]);
 			    coinsNo[2].renderer.material.SetTexture("_MainTex", numberTextures[(coins%100)/10]);
 			    coinsNo[3].renderer.material.SetTexture("_MainTex", numberTextures[(coins%100)%10]);
            }
   	    }
	}
}
