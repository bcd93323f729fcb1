/*
 * Runs one shop power-up button as a two-tap purchase. The first release selects it, resets every
 * other tagged power-up that is not yet bought, and starts the shake and blend pulse in Update. A
 * second tap on the same button compares the saved coin total with the price looked up from the
 * object's name. On success it deducts coins, marks the item owned in PlayerPrefs, reports to the
 * Spent Amount object and disables its collider; otherwise it plays a refusal flash and stays
 * armed for another try. Clicks are ignored until Start has waited two seconds and gathered its
 * references.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SelectPowerup1 : MonoBehaviour {

// Bubble pop color change
  private float duration = 1.5f;  // seconds to fully fade
  private float duration1 = 0.2f;  // seconds to fully fade
	internal bool  selectFlag = false;
	internal float  min ;
 	/// <summary>
 	/// Moves 0 to 1 on the first release, 1 to 2 on the next press, and 2 to 3 on release only when
 	/// coins suffice; a failed check leaves it at 2, so each later release checks again.
 	/// </summary>
 	public int mcCount = 0; // 0 : no power up selected, 1 : power up selected,2: waiting for another click to confirm, 3: player cannot select anymore
	public  GameObject[] powerUps;
	internal float  startShakePos;
	internal Transform  price;
	private int  pestSprayPrice = 120;
	private int  dynamitePrice = 50;
	private int  strengthPrice = 250;
	private int  laserClawPrice = 75;
	private int  cloverPrice = 75;
	private int  steelCablePrice = 125;
	private int  timeBonusPrice = 150;
	private int  adrenalinePrice = 100;
	private int  rockPolishPrice = 125;

	internal int i = 0;
	internal SpentAmount addCoins;
	internal GameObject spentAmount;
	internal bool tapAgain;
	internal StoreGirlanimation1 spritePlay;
	public Transform bubbleTabEak;
	/// <summary>
	/// Used by index: 0 press, 1 release, 2 purchase, 3 not enough coins, so the object needs at
	/// least four AudioSource components in that order.
	/// </summary>
	internal Component[] aSources;
	internal AudioSource source;
	public GameObject bubbleTap;
	internal bool hasEnoughCoins;
	internal bool detectClick;
	//------
	public Transform  playerCoins;
	internal int coins;
	internal int reduceCoins;
	
	public virtual IEnumerator  Start (){
		
		yield return new WaitForSeconds (2);
		// Enabled only after the two-second wait, so taps before then do nothing while the
		// references below are still unset.
		detectClick = true;
		aSources = gameObject.GetComponents(typeof(AudioSource));
		spentAmount =  GameObject.Find("Spent Amount");
		price = transform.parent.FindChild("Price");
		
		// Resting height: resets and releases return the button here, and the shake is measured
		// from 0.5 above it.
		min = transform.position.y;
		spritePlay = (StoreGirlanimation1)GameObject.Find("girl").GetComponent(typeof(StoreGirlanimation1));
		selectFlag = false;
		 powerUps = GameObject.FindGameObjectsWithTag("Power Up");
	}
	
	public virtual void  Update (){
		if (selectFlag && mcCount <= 2)
		{
			//Bubble pop color change
			float t = Mathf.PingPong(Time.time, duration1)/duration1; 
			// The blend ping-pongs between 0 and 1 every 0.2 seconds while the button is selected
			// but not bought.
			renderer.material.SetFloat("_Blend", t);
			// The offset PingPong(time/1.5, 0.28)/1.5 stays between 0 and about 0.19 above
			// startShakePos.
			float tShake = Time.time/duration;
			float xShake = Mathf.PingPong(tShake,0.28f)/duration;
			
	  		transform.position = new Vector3(transform.position.x,startShakePos+xShake,transform.position.z);
	  		// tapAgain is set by the selecting release and cleared right after, so the tap-again
	  		// bubble is switched on once per selection.
	  		if (tapAgain)
			{
				GameObject tapAgainBubble = GameObject.Find("Bubble_Tap_Again");
				tapAgainBubble.renderer.enabled = true;
			}
			tapAgain=false;
		
		}
		
		
		
	}
	
	 
	
	public virtual void  ResetValues (){
		// Only unbought buttons (mcCount up to 2) are reset; a purchased one keeps its state.
		if (mcCount <=2)
		{
		bubbleTabEak.active = false;
		   
		if (bubbleTap)
		   bubbleTap.active = false;
		mcCount = 0;
		selectFlag = false;
		transform.position = new Vector3(transform.position.x, min, transform.position.z);
		renderer.material.SetFloat("_Blend", 0f);
			hasEnoughCoins = true;
		}
		
	}
	
	public virtual void  OnMouseDown (){
		// Press feedback is given only before the purchase check is armed; the button dips 0.1
		// below its rest height.
		if (mcCount <= 1 && detectClick)
		{
			StartCoroutine(spritePlay.OnclickAnim());
			
			
			source = (AudioSource)aSources[0];
					if ((mcCount<3) && (PlayerPrefs.GetInt("PlaySfxAudio")==1))
					source.Play();
		    transform.position = new Vector3(transform.position.x, min - 0.1f, transform.position.z);
		}
		
		// A press on an already selected button arms the purchase check that OnMouseUp runs.
		if (mcCount == 1)
			mcCount=2;
			
		
		
	}
	
	public virtual IEnumerator  OnMouseUp (){
		if (detectClick == true)
		{
		source = (AudioSource)aSources[1];
		
		if (PlayerPrefs.GetInt("PlaySfxAudio")==1)
		source.Play();
			
		// This is the first release on the button, so it becomes selected and the general tap hint
		// object is removed.
		if (selectFlag ==false )
		{
			selectFlag = true;
		   GameObject bubbletabobj = GameObject.Find("Bubble_Tab_Gen");
		   if (bubbletabobj)
		   Destroy(bubbletabobj);
			mcCount++;
			
			if (bubbleTap)
			{
				bubbleTabEak.active = false;
				bubbleTap.active = true;
				tapAgain = true;
			}
			transform.position = new Vector3(transform.position.x, min, transform.position.z);
			startShakePos = min + 0.5f;
			renderer.material.SetFloat("_Blend", 0f);
		}
		
		
		if (mcCount  < 3)
		{
		SelectPowerup1 resetFrames;
		   // Every other object tagged Power Up is reset, so only one button stays selected at a
		   // time.
		   for (i = 0; i < powerUps.Length; i++) 
		   {
      			if(powerUps[i].name.Equals(name)) {
        			continue;
                 } 
				else 
				{
                resetFrames = (SelectPowerup1)powerUps[i].GetComponent("SelectPowerup1");
                resetFrames.ResetValues();
				}
             }
		}
		
		// Reached on the release that follows the arming press.
		if (mcCount == 2 && selectFlag ==true )
		{
			
			
		
		Transform parent = gameObject.transform.parent;
		
		hasEnoughCoins = HasEnoughCoins();
		if (hasEnoughCoins)
		{
			
			mcCount++;
			
		
				bubbleTabEak.active = false;
				
		
			renderer.material.SetFloat("_Blend", 0f);
			price.renderer.material.SetFloat("_Blend", 1f);
			
			
			if(bubbleTap)
			{
			bubbleTabEak.active = false;	
			// reset the bubble tap animation	
			Destroy (bubbleTap.gameObject);
			}
			transform.position = new Vector3(transform.position.x, min, transform.position.z);
			source = (AudioSource)aSources[2];
			
			
			if (PlayerPrefs.GetInt("PlaySfxAudio")==1)
			source.Play();
			
			// With the collider off, the bought button takes no further clicks.
			collider.enabled = false;
			ChangePlayerScores();
			
		}
		else
		{
			if (!hasEnoughCoins && selectFlag)
			{
				source = (AudioSource)aSources[3];
			
			if (PlayerPrefs.GetInt("PlaySfxAudio")==1)
			source.Play();
			
			StartCoroutine(spritePlay.enoughMoney());
			bubbleTap.active = false;	
			
			 bubbleTabEak.active = true;
			// The refusal sequence is four red and white flashes of 0.22 s each, then five 0.2 s
			// blinks of the coin display, about 1.9 s in all.
			for(i = 0; i < 4; i=i+1)
			{
			
				bubbleTabEak.gameObject.animation.Play("Bubble_Tab_animation");
			
				
				GameObject againTag = GameObject.Find("Bubble_Tap_Again");
			
				transform.renderer.material.SetColor("_Tint", Color.red);
				yield return new WaitForSeconds (0.11f);
				transform.renderer.material.SetColor("_Tint", Color.white);
				yield return new WaitForSeconds (0.11f);
				if (againTag)
				againTag.renderer.enabled = false;	
			}
			
			
			
			for(i=0;i<5;i=i+1)
			{
				playerCoins.renderer.material.SetFloat("_Blend", 1f);
				yield return new WaitForSeconds (0.1f);
				playerCoins.renderer.material.SetFloat("_Blend", 0f);
			
				yield return new WaitForSeconds (0.1f);
			}
			}
			
			//bubbleTabEak is a child of buy girl
		   
			
		
		}	
		}
			
		}
	
	}
	
	public virtual bool  HasEnoughCoins (){
		
		// Example: with 100 saved coins, dynamite (50) is affordable but strength (250) is not.
		coins = PlayerPrefs.GetInt("Coins");
		
		// A name not listed here leaves reduceCoins at its previous value, which is 0 after any
		// purchase.
		switch (name)
		{
		
		case "pest_spray": 
		
			reduceCoins = pestSprayPrice;
		
			break;
		case "dynamite": 
			
			reduceCoins = dynamitePrice;
			
			break;
		case "strength": 
			
			reduceCoins = strengthPrice;
			
			break;
		case "laser_claw": 
			
			reduceCoins =laserClawPrice;
			
			break;
		case "clover": 
			
			reduceCoins = cloverPrice;
			
			break;
		case "steel_cable": 
			
			reduceCoins = steelCablePrice;
			
			break;
		case "time_bonus": 
			
			reduceCoins = timeBonusPrice;
			
			break;
		case "adrenaline": 
			
			reduceCoins = adrenalinePrice;
			
			break;
		case "rock_polish": 
			
			reduceCoins = rockPolishPrice;
			
			break;
		
		}
		
		return (coins >= reduceCoins);
	}
	
	public virtual void  ChangePlayerScores (){
			
		// Stores 1 under the item's name as its owned flag; Spider checks the pest_spray key this
		// way.
		PlayerPrefs.SetInt(name,  1);
		
		print("name "+name);
		print (""+PlayerPrefs.GetInt(name)+" actual value "+name);
			
			
			PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins") - reduceCoins);
			
			if (spentAmount != null)
			{
				addCoins =  (SpentAmount)spentAmount.GetComponent(typeof(SpentAmount));
				addCoins.AddToSpentAmount(reduceCoins,0);
			}
			// Dynamite is also kept as a stackable count under the Dynamites key.
			if (name=="dynamite")
			{
				PlayerPrefs.SetInt("Dynamites",PlayerPrefs.GetInt("Dynamites")+1);
				addCoins.AddToSpentAmount(0,PlayerPrefs.GetInt("Dynamites"));
				
			
			}
			reduceCoins = 0;
	}
	
	 
	
	
	public virtual void  Main (){}
}
