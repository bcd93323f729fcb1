/*
 * Drives the grabbing claw: when its trigger touches a tagged object, it parents that object under
 * the claw, slows or blocks the rope according to the object's rigidbody drag, and tells the rope
 * script to reel in. CollectItem, called once the load arrives, does one of two things. It either
 * turns the item's mass into score and starts Score to count the displayed digits upward, or, for
 * poison and red ghosts, starts Attack, whose flags make FixedUpdate pull the item toward the
 * miner and shrink it. Start finds scene objects by name and reads upgrade levels from
 * PlayerPrefs.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class ClawWorking : MonoBehaviour
{
	public  bool  isCardboard;
	public  Scale  ropeScript;
	[HideInInspector]
	internal  Vector3  clawOriPos;
	public  Transform  item;
	[HideInInspector]
	internal  bool  collectItem;
	[HideInInspector]
	internal  ScoreBar  scoreBarScript;
	public  float  totalScore;
	public  float  oldScore;
	[HideInInspector]
	internal  bool  addScore;
	public  Transform  grabSpriteSheet;

	public  Throwdynamite  throwDynamite;
	public  Transform  collectableHolder;
	public  Transform  fontPopUp;
	public  GameObject  claw_r;
	public  GameObject  claw_l;
	public  GameObject  spiderObject;
	[HideInInspector]
	internal  float  speed;
	public  Transform  target;
	public  bool  scalePoisonousObject;
	public  bool  spiderDestroy;
	public  bool  decreaseSpider;
	public  miner_man_sprite  minerManSprite;
	public  cart_move  cartMoveScript;
	public  Arrow  moveIndicatorScript;
	
	public  AudioClip[]  audioSourceArr;
	public  AudioSource  source;
	public  GameObject  dustEffectSmall;
	public  GameObject  dustEffect;
	[HideInInspector]
	internal  int  clover;
	[HideInInspector]
	internal  int  pest_spray;
	[HideInInspector]
	internal  int  rock_polish;
	public  int  steel_cable;
	[HideInInspector]
	internal  int  strength;
//Score Shower bottom//	
	
	 public    int  childCount;
	[HideInInspector]
	public  bool  collected;
	public  Transform  ropePiece;
	public  Transform[]  leftAfterExplosion;
	
	public  Transform  ones;
	public  Transform  tens;
	public  Transform  hundreds;
	public  Transform  thousands;
	public  Texture[]  numberTextures;

	/// <summary>
	/// Holds one digit per place for the score display (ones, tens, hundreds, thousands). Score
	/// recomputes these and sets a place above the score's magnitude to 11.
	/// </summary>
	public  int  k = 10;
	public  int  l = 10;
	public  int  m = 10;
	public  int  n = 10;
	public  int  j;


 
	public void Start (){
		claw_r = GameObject.Find("c_h_r");
		claw_l = GameObject.Find("c_h_l");
		ropePiece = GameObject.Find("RopePice").transform;
		minerManSprite = GameObject.Find("miner_man").GetComponent<miner_man_sprite>();
		cartMoveScript = GameObject.Find("cannon_holder").GetComponent<cart_move>();
		target = GameObject.Find("miner_man").transform;
		if(GameObject.Find("Dynamites"))
			throwDynamite = GameObject.Find("Dynamites").GetComponent<Throwdynamite>();
		moveIndicatorScript = GameObject.Find("Main Camera").GetComponent<Arrow>();
		
	collectableHolder = transform.FindChild("Collectable_Holder");
	
	// The stage score restarts at zero each time this claw starts; CollectItem writes the running
	// total back.
	PlayerPrefs.SetInt("StageScore",0);
	ropeScript = GameObject.Find("Empty_rope").GetComponent<Scale>();
	clawOriPos = transform.position;
	
	if(GameObject.Find("Score and Time Controller"))
	scoreBarScript = GameObject.Find("Score and Time Controller").GetComponent<ScoreBar>();
	// Copies the rope speed once here; FixedUpdate uses this copy as the rate for pulling
	// poisonous items.
	speed = ropeScript.speed;
	
	pest_spray=PlayerPrefs.GetInt("pest_spray");
	rock_polish=PlayerPrefs.GetInt("rock_polish");
	steel_cable=PlayerPrefs.GetInt("steel_cable");
	strength=PlayerPrefs.GetInt("strength");
	}
	
	
	
	  public virtual IEnumerator OnTriggerEnter ( Collider other   )   {
		  
			 // This first branch requires ropeScript.clawRelease. Clearing that flag right after
			 // the grab keeps later contacts out of this branch.
			 if(ropeScript.clawRelease &&
				((other.tag.Equals("Static Collectable"))||
				 (other.tag.Equals("Critter"))||
					
				   	 	(other.tag.Equals("Poison"))) ){
				Vector3 itemOriPos = other.transform.position;
		item = other.transform;
		// Parenting the item to the holder's parent makes it ride along with the claw.
		item.parent = collectableHolder.parent.transform;
		
		
		if(grabSpriteSheet){
		Transform grabSprite = Instantiate(grabSpriteSheet , transform.position, item.transform.rotation) as Transform;
		Destroy(grabSprite.gameObject,0.5f);
		}

		ropeScript.clawRelease = false;
		// With dynamites in stock, the grabbed item becomes the throw target.
		if(PlayerPrefs.GetInt("Dynamites")>0 && throwDynamite){
		throwDynamite.target= item;
		throwDynamite.doThrow =  true;
		}
		// childCount is the single-grab guard: 0 while the claw is empty, 1 once something is
		// held. It is reset in CollectItem and when a too-heavy item is dropped back.
		if(item && childCount== 0){
		childCount= 1;
		// Drag of 135 or more without the steel cable upgrade means the claw cannot lift. The rope
		// stops, the claws open, the miner shows the heavy pose and the cart is frozen for two
		// seconds.
		if(item.rigidbody.drag>=135&&steel_cable==0){
		float s = ropeScript.speed;
		ropeScript.speed =  0 ;
		claw_r.transform.localRotation = Quaternion.Euler(0,-40,0);
		claw_l.transform.localRotation = Quaternion.Euler(0,40,0);
		cartMoveScript.playIdle =  false ;
		ropeScript.ropePiece.renderer.enabled = true;
		ropeScript.ropePiece.renderer.material.mainTexture = ropeScript.ropeTex[0];
		ropeScript.rope.renderer.material.mainTexture = ropeScript.ropeTex[0];
		
		minerManSprite.heavy= true;
		cartMoveScript.enabled= false;
		yield return new WaitForSeconds(2);
		ropeScript.rope.renderer.material.mainTextureScale = new Vector2(1,1);
		ropeScript.rope.renderer.material.mainTexture = ropeScript.ropeTex[5];
		yield return new WaitForSeconds(0.01f);
		cartMoveScript.enabled=  true ;
		minerManSprite.heavy=  false ;
		
		  // Unless a dynamite was thrown at it (throwDynamite.no == 1), the item returns to where
		  // it was hit and is released. The saved rope speed is then restored.
		  if(item != null&&(!throwDynamite||throwDynamite.no != 1)){
		    if(throwDynamite) throwDynamite.doThrow =  false ;
		     	item.position = itemOriPos ;
			     item.parent  =  null ;
			     item = null ;
			     childCount = 0 ;
			  	}
		 	ropeScript.speed = s;
		}
		
		else if(item.rigidbody.drag>=135&&steel_cable==1){
		
		claw_r.transform.localRotation = Quaternion.Euler(0,-40,0);
		claw_l.transform.localRotation = Quaternion.Euler(0,40,0);
		item.transform.rotation = transform.rotation;
		print("1 " + item.transform.rotation);
		// Rope speed is divided by drag/30; a drag of 150 gives speed/5.
		ropeScript.speed = ropeScript.speed/(item.rigidbody.drag/30);
		GameObject dust = Instantiate(dustEffect,new Vector3(item.position.x, item.position.y -1,item.position.z), Quaternion.Euler(90,0,0)) as GameObject;
				  Destroy(dust.gameObject,0.5f);
		
		if(item){	//This if function is for checking if the item is destroyed while the item is being pulled up
		print("if 1");
		item.transform.position =  collectableHolder.position ;
		// Lowers the item by half its local z scale so it hangs below the holder point.
		float y = item.transform.position.y - item.transform.localScale.z/2;
		Vector3 v = item.transform.position;
		v.y = y;
		item.transform.position = v;
		}
		
		}
		
		else{
		// Drag above 30 slows the rope in proportion: drag 60 halves the speed, and drag of 30 or
		// less leaves it unchanged.
		if(item.rigidbody.drag > 30){
		ropeScript.speed = ropeScript.speed/(item.rigidbody.drag/30);
		}
		item.transform.position =  collectableHolder.position ;
		// Cardboard mode keeps the item's own rotation and skips the half-height offset.
		if(!isCardboard){
		   		item.transform.rotation = transform.rotation;
		float y = item.transform.position.y - item.transform.localScale.z/2;
		Vector3 v = item.transform.position;
		v.y = y;
		item.transform.position = v;

		}
		
		}
		}
		// Reeling starts for every grab in this branch, whether or not a heavy item was kept.
		StartCoroutine((ropeScript.ClawStrucked()));
		ropeScript.returningClaw =  true ;
		// Dust appears only for liftable items (drag below 135) whose name lacks Fish or piranha.
		// Drag below 100 gives the small puff; otherwise the larger one appears.
		if(other && other.rigidbody.drag < 135){
		if(!(other.name.Contains("Fish"))&&
		!(other.name.Contains("piranha"))){
		if(item.rigidbody.drag<100){
		GameObject dustSmall = Instantiate(dustEffectSmall,new Vector3(item.position.x, item.position.y - 0.5f,item.position.z), Quaternion.Euler(90,0,0)) as GameObject;
				  Destroy(dustSmall.gameObject,0.3f);
		}
		else if(item.rigidbody.drag >= 100){
		GameObject dust1 = Instantiate(dustEffect,new Vector3(item.position.x, item.position.y -1,item.position.z), Quaternion.Euler(90,0,0)) as GameObject;
				  Destroy(dust1.gameObject,0.5f);
		}
		}
		
		
		}
		//If the other tag is blue ghost//
			 }else if(other.CompareTag("BlueGhost")&&childCount< 1){
				 
		// Blue ghosts need no clawRelease and are held only when nothing else is. They skip the
		// drag checks and are scored like collectables.
		if(throwDynamite){ throwDynamite.target = other.gameObject.transform ;
		throwDynamite.doThrow = true; }
		childCount = 1 ;
		print("Collided with " + other.name);
		
		item = other.transform;
		item.transform.parent = collectableHolder.parent.transform;
		
		item.transform.position =  collectableHolder.position ;
		
		ropeScript.clawRelease = false;
		yield return new WaitForSeconds(0.1f);
		StartCoroutine((ropeScript.ClawStrucked()));
		ropeScript.returningClaw =  true ;
		
		}else if(other.CompareTag("RedGhost")||other.tag.Equals("Poison")){
			// Red ghosts, and poison reached while clawRelease is false, are grabbed the same way,
			// but CollectItem later sends them to Attack instead of scoring them.
			if(childCount< 1){
		if(throwDynamite){ throwDynamite.target = other.gameObject.transform ;
		throwDynamite.doThrow = true; }
		
		print("Reghost grabbed");
		childCount =  1 ;
			
		item = other.transform;
		item.transform.parent = collectableHolder.parent.transform;
		
		item.transform.position =  collectableHolder.position ;
		ropeScript.clawRelease = false;
		yield return new WaitForSeconds(0.1f);
		StartCoroutine((ropeScript.ClawStrucked()));
		ropeScript.returningClaw =  true ;
			}
			}
		 }

	 public	virtual void  CollectItem (){
		// This local k shadows the digit field k, so values stored here never reach the score
		// display.
		float k;
		if(item){
		childCount =  0 ;
		collected =  true ;
		// Collectables, critters and blue ghosts are scored. A popup showing the points appears
		// above the parent, the object is destroyed, and the collect sound plays if sound effects
		// are on.
		if((item.tag.Equals("Static Collectable"))||
(item.tag.Equals("Critter"))||item.CompareTag("BlueGhost")){
		Transform PopUp = Instantiate(fontPopUp, transform.parent.position + new Vector3(0,1,0) ,new Quaternion(0,180,0,0)) as Transform;
		Destroy(item.gameObject);
		if(PlayerPrefs.GetInt("PlaySfxAudio")==1){
		   	source.audio.clip = audioSourceArr[1];
		   	source.Play();
		   	}
		// oldScore is set to the total before the gain so that Score counts from it up to the new
		// total.
		oldScore = Mathf.RoundToInt(totalScore);
		// With the rock polish upgrade, items whose name contains "rock" score mass×10 rounded, so
		// a mass of 3.4 gives 34 instead of 3.
		if(rock_polish==1&&item.name.Contains("rock")){
      	totalScore += Mathf.RoundToInt(item.gameObject.rigidbody.mass*10);

		// StageScore is saved only while the timer is at or above -2.
		if(scoreBarScript && scoreBarScript.timeRemaining >= -2)
			PlayerPrefs.SetInt("StageScore",(int)totalScore);
		
		k = Mathf.RoundToInt(item.gameObject.rigidbody.mass*10);
		 PopUp.GetComponent<TextMesh>().text = Mathf.RoundToInt(item.gameObject.rigidbody.mass*10).ToString();
		}
		else {
		totalScore += Mathf.RoundToInt(item.gameObject.rigidbody.mass);
		k = Mathf.RoundToInt(item.gameObject.rigidbody.mass);
		
		
		if(scoreBarScript && scoreBarScript.timeRemaining >= -2)
			PlayerPrefs.SetInt("StageScore",(int)totalScore);
		
		PopUp.GetComponent<TextMesh>().text = Mathf.RoundToInt(item.gameObject.rigidbody.mass).ToString();
		}
		addScore =  true ;
		StartCoroutine(Score()) ;
		}
		 }
		
		// For poison and red ghosts, the x scale is made positive, the item is detached, and the
		// flags FixedUpdate reads are set before Attack starts.
		if(item && (item.tag.Equals("Poison")||item.CompareTag("RedGhost"))){
		k = Mathf.Abs(item.localScale.x);
		Vector3 scale = item.localScale;
		scale.x = k;
		item.localScale = scale;
		
		collected =  false ;
		scalePoisonousObject =  true ;
		
		item.parent = null;
		spiderDestroy =  true ;
		
		StartCoroutine((Attack()));
		}
		}

	 /// <summary>
	 /// Counts oldScore up by one per step toward totalScore, splitting it into place digits. For
	 /// example, 57 gives k=7 and l=5, with m and n set to 11. It yields a frame only at multiples
	 /// of ten, so counting from 0 to 25 finishes in the third frame.
	 /// </summary>
	 public	virtual IEnumerator Score (){
		if(scoreBarScript)
		scoreBarScript.showScoreBarEffect = true;
		
		while(oldScore < totalScore){
		oldScore += 1;
		
		k = (int)(oldScore%100%10);
		l = (int)((oldScore%100)/10);
		m = (int)((oldScore/100)%10);
		n = (int)(oldScore/1000);
		
		if(!(oldScore > 9)){
		l = 11;
		m = 11;	
		n = 11;
		}
		
		if(oldScore > 9&&oldScore<100){
		m = 11;
		n = 11;
		}
		if(oldScore >99&&oldScore<1000){
		n = 11;
		}
		
		j += 10;
		if(oldScore%10==0)
		yield return null; 
		
		}
		// collected and the score bar effect are cleared only after the count reaches the total.
		collected =  false;
		if(scoreBarScript)
		 scoreBarScript.showScoreBarEffect = false;
		 }
	
		
	
	 /// <summary>
	 /// Sends the claw back empty, using the same two flags the grab path sets.
	 /// </summary>
	 public  virtual void ReturnClaw(){
	ropeScript.clawRelease = false;
	ropeScript.returningClaw =  true ;
	}
	
	 /// <summary>
	 /// Locks the cart, direction arrow and rope for four seconds; during the last three, the miner
	 /// plays the poison attack and its sound. decreaseSpider stays true throughout, which is what
	 /// lets FixedUpdate move the item.
	 /// </summary>
	 public		virtual IEnumerator  Attack (){
					decreaseSpider =  true ;
					cartMoveScript.playIdle= false;
				cartMoveScript.enabled= false;
					moveIndicatorScript.enabled = false ;
					ropeScript.enabled = false ;
					
				yield return new WaitForSeconds(1);
				print("Attack() called");
				minerManSprite.poisonAttack =  true ;
				if(PlayerPrefs.GetInt("PlaySfxAudio")==1){
				source.audio.clip = audioSourceArr[0];
				source.Play();
					}
		
		yield return new WaitForSeconds(3);
			decreaseSpider =  false ;
		 	minerManSprite.poisonAttack =  false ;
		 	cartMoveScript.enabled= true;
			moveIndicatorScript.enabled = true ;
		  	ropeScript.enabled = true ;
		  		cartMoveScript.playIdle= true;

		}
	
//--------------Fixed Update---------------//	 
	 public	virtual void  FixedUpdate (){
		// While Attack runs, the item closes part of the gap each step toward a point 3 units past
		// the miner in z. It shrinks in x and z by 0.001 while x stays above 0.01, and within 0.5
		// units it is destroyed and both flags clear.
		if(decreaseSpider){
		
		if(scalePoisonousObject){
		item.transform.position = Vector3.Lerp( item.transform.position,
												new Vector3(target.position.x,target.position.y,target.position.z+3),
												Time.deltaTime * speed);
		
			
		if(item.transform.localScale.x - 0.01f > 0)													
		item.transform.localScale = item.transform.localScale - new Vector3(0.001f,0,0.001f);
		}
		
		
		if(spiderDestroy)
		if(Vector3.Distance(item.transform.position , new Vector3(target.position.x,target.position.y,target.position.z+3))<0.5f )
		{
		Destroy(item.gameObject);
		scalePoisonousObject = false;
		spiderDestroy = false;
		}
		

		}
		}
	 //--------------Fixed Update End---------------//	
}
