/*
 * Runs a level's HUD: the target and actual score digits, the countdown, the goal bar and the
 * end-of-level hand-off. Start draws the target digits, adds any pending time bonus and waits
 * waitTime seconds before enabling the timer. FixedUpdate counts down, warns in the last seconds
 * and, once time is out, gives the main camera's fade a summary, lose or win scene. LateUpdate
 * reads the ClawWorking scores to fill the bar and draw digits, and on reaching the target it
 * unlocks the next-level button once.
 */
using UnityEngine;
using System.Collections;

public class ScoreBar : MonoBehaviour 
{

	//timerrr
	
	internal ClawWorking script; //reference to claw script
	public Texture2D[] noTextures;
	
   internal Rect rect1;  //Varibale to hold red health bar
   
   internal Rect rect2;  // varibale to hold mask over health bar to reveal red
   
    public int targetScore; //public target score, kind of

	
	//to scale goal bar progressively
	internal float goalScale;
	
	public float timeRemaining;
	public float startTime = 60;
	 internal float totalTime;
	
	//timer
	public int sec;
	/// <summary>
	/// Despite its name, min holds the tens digit of the time left, and sec holds the ones digit.
	/// </summary>
	public int min;
	/// <summary>
	/// Seconds Start waits before starting the timer; FixedUpdate adds it back so the wait doesn't
	/// eat into totalTime.
	/// </summary>
	public int waitTime;
	public bool startTimer;
	
	
	
	
	public Transform nextLevelButton;
	public Transform timeUp;
	
	public Transform glowEffectPrefab;
	
	private int i;
	internal bool showScoreBarEffect;
	
	//to get child transform of goal fill
	public Transform goalFillBar;
	
    
   internal float oldScore;
   
   //total score
   internal float totScore; 
    
    
    
    
    //parent empty gameobjects for target and actual score number textures
    
   public Transform tarScoreNos;
   public Transform actScoreNos;
    
    //timer no
    public Transform timeNo;
    
    //actual score number displays
     internal Transform actNo0;
   internal Transform actNo1;
    internal Transform actNo2;
   internal Transform actNo3;
   
   //timer no
    internal Transform time0;
    internal Transform time1;
   
   
   internal float time;
   
   
   internal GameObject timer;
   
   
   //timerrr
   public AudioSource timeBeep;
   public AudioSource timeOver;
   
   internal int timeUpCount;
   
   public Transform twinkleStars;
   
   public Transform up;
   
		public bool isCardboard;
   
   //timer

   public IEnumerator Start ()
   {
   
   PlayerPrefs.SetInt("hasWon" , 0);
   
   // Each digit slot gets its texture from noTextures; for example, 1250 gives 1, 2, 5, 0 across
   // children 3 to 0, while targets under 1000 hide child 3.
   if(targetScore >999 )
   ((tarScoreNos.GetChild(3)).renderer.material.mainTexture)=noTextures[targetScore/1000];
   else
   tarScoreNos.GetChild(3).active=false;
   
   //targetscore
   ((tarScoreNos.GetChild(2)).renderer.material.mainTexture)=noTextures[targetScore/100 %10];
   ((tarScoreNos.GetChild(1)).renderer.material.mainTexture)=noTextures[targetScore %100 /10];
   ((tarScoreNos.GetChild(0)).renderer.material.mainTexture)=noTextures[targetScore %100 %10];
   
   
   	actNo0 = actScoreNos.GetChild(0);
   	actNo1 = actScoreNos.GetChild(1);
    actNo2 = actScoreNos.GetChild(2);
    actNo3 = actScoreNos.GetChild(3);
    
    time0 = timeNo.GetChild(0);
    time1 = timeNo.GetChild(1);
    
    script = GameObject.Find("claw").GetComponent<ClawWorking>();
    totalTime = startTime;
    // A pending time bonus adds 15 seconds and is cleared, so it applies to one level only.
    if(PlayerPrefs.GetInt("time_bonus") == 1)
    {
     totalTime  = totalTime +15;
     PlayerPrefs.SetInt("time_bonus",0);
    }

    ((time0).renderer.material.mainTexture)=noTextures[(int)(totalTime %10)];
    ((time1).renderer.material.mainTexture)=noTextures[(int)(totalTime/10)];
   
		// Everything below runs only after the wait; the level summary reads TargetScore, and the
		// "auto" scene loaders read LastLevel.
		yield return new WaitForSeconds(waitTime);
	PlayerPrefs.SetInt("TargetScore",0);
	PlayerPrefs.SetInt("TargetScore",targetScore);
   startTimer = true;
   timer= GameObject.Find("Timer");
   
   PlayerPrefs.SetString("LastLevel",Application.loadedLevelName);
   
   isCardboard = PlayerPrefs.GetInt("fromCardboard") == 0 ? false : true ;
   }
   
 
    public void FixedUpdate ()
	 {
	
	   time = Time.time;
	//only when timer is activated to reduce time
	
	if(startTimer)
	{
   ////timer
   	timeRemaining = Mathf.RoundToInt(totalTime - Time.timeSinceLevelLoad + waitTime );
   // timeRemaining is totalTime minus time since load plus the wait, rounded; for example, 60 + 3
   // at 16 s gives 47, shown as min 4 and sec 7.
   sec = (int)(timeRemaining %10);
   min = (int)(timeRemaining/10);
   
	if(min <=0)
	 min =0;
	 
   if(sec<0)
	sec=0;
	
	
	           // The beep plays only for counts 5 down to 2 with sfx enabled, and isn't restarted
	           // while still playing.
	           if(timeRemaining <= 5 &&timeRemaining > 1 && PlayerPrefs.GetInt("PlaySfxAudio")==1 && timeBeep.isPlaying == false )
        {
       
       timeBeep.Play();
        }
        
        
        
     
	if(timeRemaining <= 5  && timeRemaining > 0 )
	{
	// PingPong over 0.57, divided by 0.4, swings the timer's _Blend between 0 and about 1.43 to
	// make it flash.
	float blend = Mathf.PingPong(Time.time, 0.57f) / 0.4f;
  
 timer.renderer.material.SetFloat("_Blend", blend);
	   
	   
	if(timeRemaining <= 2   && timeOver.isPlaying == false)
	{
			// This check covers the whole cardboard/else statement below, so only one TimeUp clone
			// exists; the sound still plays whenever timeOver is idle.
			if(!GameObject.Find("TimeUp(Clone)"))
		
		if(isCardboard)
		{
		 Transform tt = (Transform)Instantiate(timeUp,new Vector3(0,0,0),new Quaternion(0,0,0,0));
		 tt.parent=GameObject.Find("Head").transform;
		 tt.localPosition = new Vector3(0, 0.25f, 1.97f);
		 tt.localEulerAngles = new Vector3(0,180,0);
		 tt.localScale = new Vector3(0.15f,0.15f,0.15f);
		}
		else
		 Instantiate(timeUp,new Vector3(0.1411552f,0.2994318f,-1.126486f),new Quaternion(0,0,0,0));
		 
		 if(PlayerPrefs.GetInt("PlaySfxAudio")==1)
		 {
		 timeOver.Play();
		 }
	}
/////////////////////////////////////////////////////////////

	    }//timeRemaining
	    
	    	// With a tens digit both slots show. Otherwise only the ones digit shows, moved to x
	    	// 6.4 outside cardboard, and the tens slot is hidden.
	    	if(min>0)
	    	{
	    			 (time0.renderer.material.mainTexture)=noTextures[sec];
   						 (time1.renderer.material.mainTexture)=noTextures[min];
    		}
  			 else
  			 {
	   			   if(isCardboard == false)
	     			 {
	    			 Vector3 vv1 = time0.position;
	    			 vv1.x=6.4f;
	     			 time0.position=vv1;   				
	     			 }
	     			   				 (time0.renderer.material.mainTexture)=noTextures[sec];
	   				if(time1)
	   				   time1.active=false;
 			   }
	}

	   				 
  	 FadeInMainCamera fadeScript = Camera.main.GetComponent<FadeInMainCamera>();
	 
	  if(timeRemaining < 1)
	  {
    	  // Because the count is rounded, this needs the raw time left to pass about -1.5 seconds,
    	  // so the time-up effects play first.
    	  if(timeRemaining < -1)
	  {
	  print ("inside app load level");
	
	 // Falling short fades out at speed 2 toward stage_summary_incomplete, or lose_cb when
	 // fromCardboard is set; with no fade script it loads lose_cb directly.
	 if(script.totalScore < targetScore)
      {
	  if(fadeScript)
	  {
      //this is the actual level failed case
      fadeScript.fadeSpeed=2;
     	fadeScript.fadeIn=false;
      fadeScript.fadeOut=true;
      
      //to transfer control to lose page after actiavting fade
      if( PlayerPrefs.GetInt("fromCardboard") == 0)
      fadeScript.nextLevel="stage_summary_incomplete";
      else
      fadeScript.nextLevel="lose_cb";
      
      }
      else
      {
      PlayerPrefs.SetInt("fromCardboard" , 1);
      Application.LoadLevel("lose_cb");
      }
     }
     
     else
     {
	     // Meeting the target picks stage_summary_complete or win_cb by the same flag and fades
	     // out the same way.
	     if(script.totalScore >= targetScore)
	      {
	      if( PlayerPrefs.GetInt("fromCardboard") == 0)
	      {
	     if(!fadeScript) Application.LoadLevel("stage_summary_complete");
	      fadeScript.nextLevel="stage_summary_complete";}
	      else
	      {
	     if(!fadeScript) Application.LoadLevel("win_cb");
	      fadeScript.nextLevel="win_cb";
	      }
	      fadeScript.fadeSpeed=2;
	     	fadeScript.fadeIn=false;
	      fadeScript.fadeOut=true;	
	      
	      }
	      
      }
      }//minus 1
    	  }//1 timer	    
    
    
    
    
    }//fixed update ends
    
    
    
    public void LateUpdate()
    {
    
    
    // Scores are read from the claw script each frame; the win check and the bar use oldScore
    // rather than totalScore.
    oldScore = script.oldScore;
	totScore = script.totalScore;
	
    
	if(oldScore >= targetScore)
	   {
	   PlayerPrefs.SetInt("hasWon" , 1);
	   	// Effects spawn only when both prefab and button are assigned; the glow is destroyed after
	   	// 3 seconds and the stars at the button after 2.
	   	if(glowEffectPrefab && nextLevelButton && i==0)
	   		{
	   		i++;
	   	Transform v3 = (Transform)Instantiate(glowEffectPrefab,new Vector3(3.76f, 4.28f, -1.083f), new Quaternion(0, 0, 0, 0));
	   	Instantiate(twinkleStars, new Vector3(5.020018f,4.435061f,-0.83f), twinkleStars.localRotation);
	   	Instantiate(twinkleStars, new Vector3(2.650659f,4.482773f,-0.83f), twinkleStars.localRotation);
	   	
	   	Transform v4 =(Transform)Instantiate(twinkleStars, nextLevelButton.localPosition + new Vector3(0, 0.35f, 0.3f), twinkleStars.localRotation);
	   	
	   	Destroy(v3.gameObject, 3);
	   	Destroy(v4.gameObject, 2);
	   	
	   			if(isCardboard == false)
	   			 nextLevelButton.transform.position = nextLevelButton.transform.position - new Vector3(0,0.15f, 0);
	   			 
	   			 UnityEngine.UI.Button tt = nextLevelButton.gameObject.GetComponent<UnityEngine.UI.Button>();
	   			 if(tt)
	   			 tt.interactable = true;
	   			 else
		   			nextLevelButton.active=true;
		   			
			  }
	   goalScale = 1.7f;
	   
	  }
	   
	  else
	  {		
	  // Otherwise the fill is proportional to oldScore, with 1.7 as full width; for example, 250
	  // of a 500 target gives 0.85.
	  if(oldScore < totScore+1 )
   goalScale =  (script.oldScore*(1.7f/targetScore) );//old score instead of k for more evens fill
	   }//new addition
	 
	   Vector3 fillScale = goalFillBar.localScale;
	   fillScale.x =     goalScale   ;
	   goalFillBar.localScale = fillScale;
	   
	   //target score texture code
	  	 
	  	 //targetscore
	   if((script.k)<=9)
	   (actNo0.renderer.material.mainTexture)=noTextures[script.k];
	   
	   //target score
	   if((script.l)<=9)
	   {
	   (actNo1).active=true;
	   (actNo1.renderer.material.mainTexture)=noTextures[script.l];
	   }
	   else
	   (actNo1).active=false;
	   
	    // Slots 1 to 3 show only while their value is 9 or less; slot 0 just keeps its last
	    // texture when k exceeds 9.
	    if((script.m)<=9)
	    {
	   (actNo2.renderer.material.mainTexture)=noTextures[script.m];
	   (actNo2).active=true;
	   }
	   else
	   (actNo2).active=false;
	   
	   if((script.n)<=9)
	   {
	   (actNo3.renderer.material.mainTexture)=noTextures[script.n];
	   (actNo3).active=true;
	   }
	   else
	   (actNo3).active=false;

    }

}//class ends...
