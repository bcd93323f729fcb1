/*
 * Runs the claw that shoots out of the cannon. It moves along its forward axis, lays cloned rope
 * segments behind it, grabs collectables and critters by parenting them, and scores them once it
 * is back. cannon_move starts trans every frame while firing. Update turns the claw around beyond
 * Distance. A grab also turns it around, at a speed set by the object's drag. Back at the cannon,
 * trans destroys the held objects, adds their mass to the shared score and calls togg.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cannon_move_clam : MonoBehaviour
{
    
    public Texture[] ropeTextures;
  	public float speed=3;
	public GameObject cannon_han;
	public float Distance=10;
	public Vector3 initPos;
	public GameObject claw_r;
	public GameObject claw_l;
	
	public  bool flag1;
	public float sqrLen;
	public float s;
	public GameObject rope;
	public GameObject c_r;
	public int i=0;
	public GameObject r1;
	public GameObject r3;
	public GameObject r_r;
	public GameObject o_r;
   public bool ret;
	public Selective_cols_rows_playing_spriteSheet sl;
	public bool rf;
	public bool caught;
	public Transform tntWood;
	public bool startFlag;
	
	//score of the game.
	//setting of ScoreBar
	public ScoreBar scoreBar;
	[System.NonSerialized]
	public static  float score=0;
	public float oldScore=0;
	public bool addScore;
	//countText
	public int j=0;
	public int k=10, l=10, m=10, n=10;
	
	//stage total objective's score and mass. 
	public float dt;
	public int totalScore=0;
	public bool addToTotalScore=true;
	public int PPS;
  public Throwdynamite throwDynamite;
		//stage completion.
		public bool setSpeed;
	public Transform grabSpriteSheet;


    public int clover;
    public int laser_claw;
    public int pest_spray;
    public int rock_polish;
    public int steel_cable;
    public int strength;
    public int time_bonus;
    public Transform ones;
    public Transform tens;
    public Transform hundreds;
    public Transform thousands;

    public Texture[] numberTextures;
		/// <summary>
		/// Each power-up flag is read once and then set back to 0, so it applies only to this
		/// level.
		/// </summary>
		public virtual IEnumerator Start ()
		{
				o_r = GameObject.Find ("obj_ref");
				c_r = GameObject.Find ("claw_ref");
				flag1 = true;
				initPos = this.transform.position;
				r1 = rope;
				r3 = rope;
				PlayerPrefs.SetInt ("StageScore", 0);
				score = 0;		

        clover = PlayerPrefs.GetInt("clover");
        PlayerPrefs.SetInt("clover", 0);

        laser_claw = PlayerPrefs.GetInt("laser_claw");
        PlayerPrefs.SetInt("laser_claw", 0);

        pest_spray = PlayerPrefs.GetInt("pest_spray");
        PlayerPrefs.SetInt("pest_spray", 0);

        rock_polish = PlayerPrefs.GetInt("rock_polish");
        PlayerPrefs.SetInt("rock_polish", 0);

        steel_cable = PlayerPrefs.GetInt("steel_cable");
        PlayerPrefs.SetInt("steel_cable", 0);

        strength = PlayerPrefs.GetInt("strength");
        PlayerPrefs.SetInt("strength", 0);
				// s is the speed restored after each trip, and it is recorded only after the
				// four-second start delay.
				yield return new WaitForSeconds (4);
		s = speed;
		startFlag=true;
		}
	
	// Update is called once per frame
    public virtual void Update ()
    {
        sqrLen = (cannon_han.transform.position - this.transform.position).sqrMagnitude;
        // Comparing squared lengths avoids a square root. With Distance 10, the claw turns back
        // once it is more than 10 units from the cannon.
        if (sqrLen > Distance * Distance)
        {
            speed = -speed;
            ret = true;
        }
    }
		public virtual IEnumerator trans ()
		{
				if (caught == false) {
						claw_r.transform.localRotation = Quaternion.Euler (0, -20, 0);
						claw_l.transform.localRotation = Quaternion.Euler (0, 20, 0);
				}

				GameObject r = null;
				float sqrL = (cannon_han.transform.position - r1.transform.position).sqrMagnitude;

				// A new segment is cloned while the claw is going out and the last segment is
				// about 1.3 units (the square root of 1.7) from the cannon. Clones are named by
				// the counter, so the first is "0" and i then becomes 1.
				if (sqrL >= 1.7f && ret != true) {
						r = (GameObject)Instantiate (r1, r_r.transform.position, r_r.transform.rotation);
						r.transform.parent = rope.transform;
						r.transform.localScale = Vector3.one;
						r.name = string.Empty + i;
						r1 = r;
						i++;
				}
				// Within about 0.036 units of the cannon (0.0013 squared), the trip ends: movement
				// stops and speed goes back to s.
				if (sqrLen <= 0.0013f) {
                    flag1 = false;
                    speed = s;
                    Component[] all_Children = transform.GetComponentsInChildren(typeof(Transform));
                    for (int k = 0; k < all_Children.Length; k++)
                    {
                        if (((Transform)all_Children[k]).gameObject.tag == "Static Collectable" || ((Transform)all_Children[k]).gameObject.tag == "Critter")
                        {
                            Destroy(((Transform)all_Children[k]).gameObject);
                            GetComponent<AudioSource>().audio.Play();
                            caught = false;
                            throwDynamite.doThrow = false;
                            if (scoreBar.timeRemaining > 0 && scoreBar.startTimer)
                            {
                                oldScore = score;
                                // Points equal the held object's rigidbody mass, times 10 for a
                                // stone when rock polish is active. For example, a stone of mass 5
                                // gives 50. Nothing is added once the timer has stopped or run
                                // out.
                                if (rock_polish == 1 && ((Transform)all_Children[k]).name.Contains("stone"))
                                    score += ((Transform)all_Children[k]).gameObject.rigidbody.mass * 10;
                                else
                                    score += ((Transform)all_Children[k]).gameObject.rigidbody.mass;
                                addScore = true;
                                if (!scoreBar.showScoreBarEffect) StartCoroutine(Score0());
                                PlayerPrefs.SetInt("StageScore", (int)score);
                            }
                        }
                        claw_r.transform.localRotation = Quaternion.Euler(0, 0, 0);
                        claw_l.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    }
                    ((cannon_move)cannon_han.GetComponent(typeof(cannon_move))).togg();
				}
				if (flag1 == true)
						transform.position = transform.position + transform.forward * speed * Time.deltaTime;
				
				if (ret == true) {
						rope.renderer.material.SetTexture ("_MainTex", ropeTextures [0]);
						// Near the cannon, segments are removed by their counter names. With
						// clones "0" to "2" and i at 3, the first pass finds no "3" and steps i to
						// 2. Later passes delete "2" and then "1". Segment "0" is left for togg to
						// delete.
						if (sqrL < 0.04f && r1.name != "0" && r1.name != "rope") {
								string na = i.ToString ();
								GameObject r2 = GameObject.Find (na);
								if (r2)
										Destroy (r2);
								i--;
								string na1 = i.ToString ();
								r1 = GameObject.Find (na1);
						}
						sl.SetSpriteAnimation (9, 6, 5, 4, 4, 10);
				} 
				
				else if (ret == false) {
						if (rf == true) {
								rope.renderer.material.SetTexture ("_MainTex", ropeTextures [1]);
								yield return null;
								rf = false;
						} else {
								rope.renderer.material.SetTexture ("_MainTex", ropeTextures [2]);
								yield return null;
								rf = true;
						}
						sl.SetSpriteAnimation (9, 6, 0, 0, 7, 5);
				}
		}
    
    public virtual  IEnumerator OnTriggerEnter (Collider other){
			
        // Grabs happen only on the way out. The object is held by parenting it to the claw.
        if(other.collider.tag=="Static Collectable"||other.collider.tag=="Critter")
        if(ret==false)

        {
            caught = true;
            claw_r.transform.localRotation=Quaternion.Euler (0,-50,0);
		  	claw_l.transform.localRotation=Quaternion.Euler(0,50,0);
		  	other.transform.parent=this.transform;
			Transform grabSprite = (Transform) Instantiate(grabSpriteSheet, new Vector3 (claw_r.transform.position.x ,claw_r.transform.position.y , claw_r.transform.position.z+1), other.transform.rotation);
			Destroy(grabSprite.gameObject,.5f);
		  	if(PlayerPrefs.GetInt("Dynamites") > 0)
		  		throwDynamite.doThrow = true;
			// An object with drag of 135 or more is too heavy without the steel cable. The claw
			// stops for two seconds, drops the object unless throwDynamite.no is 1, and then heads
			// back at base speed.
			if(other.rigidbody.drag>=135 && steel_cable==0)
			{
				speed=0;
				yield return new WaitForSeconds(2);
				if(other!=null &&throwDynamite.no!=1)
				{
					throwDynamite.doThrow=false;
					other.transform.parent=null;
				}
				speed=s;
			}
			else if (other.rigidbody.drag>=135 && steel_cable==1)
			{
				other.transform.position=o_r.transform.position;
				other.transform.rotation=this.transform.rotation;
				speed=speed/(other.rigidbody.drag/30);
			}

			else{
				other.transform.position=o_r.transform.position;
				other.transform.rotation=this.transform.rotation;
				// Lighter loads slow the claw only above drag 50. For example, speed 3 with drag
				// 60 becomes 3 / 2 = 1.5.
				if(other.rigidbody.drag>50)
				speed=speed/(other.rigidbody.drag/30);
			}
			if(strength==1)
				speed= speed+1.5f;


			// The strength bonus is added before the sign flip, so the way back is faster too: 1.5
			// becomes 3, then -3.
			speed=-speed;
			if(Input.GetMouseButtonDown(0))
			{
				flag1=false;
				other=null;
			}
			other=null;
			ret=true;
			yield break;
        } 
        // An explodable target spawns the tntWood prefab as a child of the claw and sends the claw
        // back at base speed.
        if(other.CompareTag("Explodable"))
			{
				speed=0;	
				Transform tnt_wood=  (Transform)Instantiate(tntWood, o_r.transform.position, o_r.transform.rotation);
				tnt_wood.parent=transform;
				speed=-s;
				ret=true;
			
			}
		}
		
		//Score path
		public virtual  IEnumerator Score0 (){
				// The flag stays true while counting, so trans does not start a second count.
				scoreBar.showScoreBarEffect=true;
				while(oldScore<score){
						oldScore+=1;
						print (oldScore);

						// The counted value is split into digits, and 11 marks a blank leading
						// digit. For example, 57 gives ones 7, tens 5, and 11 for hundreds and
						// thousands.
						k= ((int)(oldScore%100%10));

						l= ((int)((oldScore%100)/10));

						m= ((int)((oldScore/100)%10));

						n= ((int)(oldScore/1000));
						if(oldScore<=9)
						{
								l=11;
								m=11;
								n=11;

						}
						if(oldScore>9 && oldScore<100)
						{
								m=11;
								n=11;

						}
						if(oldScore>99 && oldScore<1000)
						{

								n=11;

						}
						j=j+10;


						// Yielding only on every tenth point makes the count rise ten points per
						// frame.
						if(oldScore%10 == 0)
					    	yield return null;   
				}

				scoreBar.showScoreBarEffect=false;
		}
    public virtual   void  Main (){
    }
}
