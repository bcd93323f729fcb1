/*
 * Drives the claw rope by stretching this object's y scale. A low click, or an active "clickBool"
 * tutorial object, fires the claw. The rope then grows each physics step until y scale 11 and
 * shrinks back to its starting scale. clawRelease and returningClaw hold the state (release, then
 * returning, then idle), and launchClaw from cart_move gates both phases. While the claw is out,
 * cart_move is kept from moving. CanonHandle rotation is toggled off on firing and forced back on
 * after return. PlayerPrefs settings pick steel rope textures, the laser and a faster return.
 */
using UnityEngine;
using System.Collections;

public class Scale : MonoBehaviour {
	


    /// <summary>
    /// Extension and retraction both run only while this is true; cart_move sets it.
    /// </summary>
    public bool launchClaw = true;
	
	public bool clawRelease = false;
	public bool max = false;
	public Texture[] ropeTex;
	public Texture[] steelRope;
	
	public GameObject rope;
	public float speed = 4;
	float oriSpeed;
	
	/// <summary>
	/// Vertical texture tiling of the rope: it rises by 2 per convolutionDelay seconds while
	/// extending and falls by 1 while retracting.
	/// </summary>
	public float i = 1;
	
	public bool returnFlag = false;
	public int convolutionDelay = 2;
	/// <summary>
	/// Time, truncated to whole seconds, after which i may change again.
	/// </summary>
	public int convolutionTime;
	
	public GameObject claw_r;
	public GameObject claw_l;
	
	/// <summary>
	/// A value of 1 adds 3.5 to the retract speed.
	/// </summary>
	public int strength;
	public bool clicked;
	
	public bool cartIncline;
	
	public Selective_cols_rows_playing_spriteSheet sl;
	
	public GameObject cannonBlast;
	
	public miner_man_sprite minerManSprite;
	
	public bool clawfIsWorking;
	
	public AudioSource clawFire;
	public AudioSource clawReturn;
	public AudioSource clawReturnFast;

	public bool canMove;

	public Vector3 oriScale;
	
	public CanonHandle cannonScript;
	public cart_move cartMove;
	public bool returningClaw;
	public ClawWorking clawScript;
	
	public Transform laser;
	public int laser_claw;
	
	public Transform ropePiece;
	
	/// <summary>
	/// Blocks input until 3.35 s after Start.
	/// </summary>
	public bool wait = true;
	
	public bool is2D;
	
    public GameObject minerDude;
    public Animator minerAnimator;
	
	
	/// <summary>
	/// Uses ropeTex entries 0 (idle), 1 and 2 (alternating while extending), and 4 and 5 (at full
	/// extension), so the array needs at least six entries.
	/// </summary>
	IEnumerator Start() 
	{
		
		cannonScript = (CanonHandle) GameObject.Find("cannon_handle").GetComponent(typeof(CanonHandle));
		strength = PlayerPrefs.GetInt("strength");
		
		oriSpeed = speed;
		minerManSprite = (miner_man_sprite) GameObject.Find("miner_man").GetComponent(typeof(miner_man_sprite));

		cartMove = (cart_move) GameObject.Find("cannon_holder").GetComponent(typeof(cart_move));
		clawScript = (ClawWorking) GameObject.Find("claw").GetComponent(typeof(ClawWorking));
		clawRelease = false;
		
		max = false;

		ropePiece = GameObject.Find("RopePice").transform;
		rope = GameObject.Find("rope");

        print("Steel cable value " + PlayerPrefs.GetInt("steel_cable"));

        minerDude = GameObject.Find("MinerMan");

        // With no MinerMan object the scene counts as 2D and all Animator calls are skipped.
        if (minerDude == null) is2D = true;

        else
        {
            minerAnimator = (Animator)minerDude.GetComponent(typeof(Animator));
            is2D = false;
        }
		
		// The steel_cable setting swaps the whole texture array, so every later index reads steel
		// textures.
		if (PlayerPrefs.GetInt("steel_cable") == 1) ropeTex = steelRope;
		rope.renderer.material.mainTexture = ropeTex[0];
		ropePiece.renderer.material.mainTexture = ropeTex[0];

		laser_claw = PlayerPrefs.GetInt("laser_claw");
		laser = GameObject.Find("Laser").transform;

		// If destroyed, the laser compares as null in Unity, which the later `if (laser)` checks
		// rely on.
		if (laser_claw == 1) laser.active = true;
		else Destroy(laser.gameObject);


		

		// Rest scale; retraction stops and snaps here.
		oriScale = this.transform.localScale;


        yield return new WaitForSeconds(3.35f);
        wait = false;

    }

    public bool mouseClick;
    void Update() {
        // Clicks are caught in Update, since button-down lasts only one frame and a physics step
        // could miss it; the flag carries the click to the next FixedUpdate.
        if (Input.GetMouseButtonDown(0)) mouseClick = true;
    }

    void FixedUpdate () 
	{
        

        // Looked up every physics step, so the tutorial object can appear or vanish at any time.
        GameObject tutBool = GameObject.Find("clickBool");

        if (PlayerPrefs.GetInt("paused") == 1) { if (tutBool) tutBool.SetActive(false); }

        else if (wait == true)
        {
            // During the start delay, a missing tutorial object returns early, skipping the cart
            // flag updates below.
            if (tutBool == null) return;
            tutBool.SetActive(false);
        }

        else
        {

            if (mouseClick || tutBool && tutBool.activeSelf)
            {
                mouseClick = false;
                Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
                RaycastHit hit;


                // Clicks while the rope is longer than its rest length are ignored.
                if (transform.localScale.y > oriScale.y) { }

                else if (Physics.Raycast(ray, out hit, 10000) && hit.point.y < 1.230172f || tutBool && tutBool.activeSelf)
                {
                    // Reached by a hit below y 1.230172 or by an active tutorial object; && binds
                    // tighter than ||, so the tutorial case needs no hit.
                    Debug.Log("do rotation toggle");
                    cannonScript.ToggleRotation();

                    //If we're in 3D, make the guy in the mineshaft pull the lever

                    if (!is2D) minerAnimator.SetBool("doesPullLever", true);


                    if (PlayerPrefs.GetInt("PlaySfxAudio") == 1) clawFire.Play();

                    //entered the if statement, now just wait a second

                    clawRelease = true;
                    // CanonHandle plays the incline animations while this is true; Wait clears it
                    // after 0.25 s.
                    cartIncline = true;
                    StartCoroutine(Wait());


                }

                //now check if the tut bool was enabled, and disable it 

                //when you click - so it doesnt block further clicks
                if (tutBool) tutBool.SetActive(false);


            }

            else if (Input.GetMouseButtonUp(0)) { }

            // A new releaseClaw starts every physics step while releasing. Each one grows the rope
            // once at once and does its texture flip and limit checks one frame later.
            if (clawRelease && !returningClaw && launchClaw)
            {
                StartCoroutine(releaseClaw());
            }

            if (!clawRelease && returningClaw && launchClaw)
            {
                clawFire.Stop();

                if (!clawReturn.isPlaying && PlayerPrefs.GetInt("PlaySfxAudio") == 1) clawReturn.Play();

                regainClaw();
            }

            // While the claw is out in either phase, the cart is stopped and kept from moving.
            if ((clawRelease && !returningClaw) || (!clawRelease && returningClaw))
            {
                cartMove.move = false;
                cartMove.audioMoveCart.Stop();
                cartMove.moveFlag = false;
            }

            if (!clawRelease && !returningClaw) cartMove.moveFlag = true;

        }

    }

    IEnumerator releaseClaw()
    {
        //change claw rope


        ropePiece.renderer.enabled = false;

        if (laser) laser.renderer.enabled = false;
        claw_r.transform.parent.collider.enabled = true;
		
		speed = oriSpeed;

        cannonBlast.SetActive(true);

        claw_r.transform.localRotation = Quaternion.Euler(0, -20, 0);
        claw_l.transform.localRotation = Quaternion.Euler(0, 20, 0);

        // Example: convolutionDelay 2 at Time.time 5.3 sets convolutionTime to 7 and adds 2 to i;
        // i does not change again until Time.time passes 7.
        if (Time.time > convolutionTime)
		{
			convolutionTime = (int)(Time.time + convolutionDelay);
                i = i + 2;
            
        }
        // With speed 4 and a fixed step of 0.02, the rope grows 0.08 per step.
        transform.localScale += new Vector3(0, speed * Time.fixedDeltaTime, 0);
		
		rope.renderer.material.mainTextureScale = new Vector2 (1,i);
		
		// returnFlag alternates textures 1 and 2 across steps to animate the rope.
		if(!returnFlag)
		{
			rope.renderer.material.mainTexture = ropeTex[1];
			ropePiece.renderer.material.mainTexture = ropeTex[1];
			yield return null;
			returnFlag = true;
		}
		else
		{
			rope.renderer.material.mainTexture = ropeTex[2];
			ropePiece.renderer.material.mainTexture = ropeTex[2];
			yield return null;
			returnFlag = false;
		}
		
		if(transform.localScale.y >= 2.5f)
			cannonBlast.SetActive(false);
		
        // At full length the state switches to returning, and ClawStrucked shows the end textures.
        if (transform.localScale.y >= 11)
        {
            max = true;  
			returningClaw = true;
			clawRelease = false;
			
			
			StartCoroutine (ClawStrucked());
        }

    }

    /// <summary>
    /// Runs one retraction step each physics step while returning.
    /// </summary>
    void regainClaw()
    {
        if (!is2D) minerAnimator.SetBool("doesPullLever", false);

        if (!is2D) minerAnimator.SetBool("doesRetract", true);

        ropePiece.renderer.enabled = true;
        // With strength 1 and speed 4, retraction runs at 7.5; releaseClaw restores the original
        // speed on the next launch.
        if (strength == 1 && speed > 0) speed = oriSpeed + 3.5f;

        minerManSprite.playOnce = true;


        cannonBlast.SetActive(false);

        claw_r.transform.parent.collider.enabled = false;



        if (Time.time > convolutionTime)
		{
			convolutionTime = (int)(Time.time + convolutionDelay);
                i -= 1;
            
         }

        rope.renderer.material.mainTextureScale = new Vector2 (1,i);
		
		// Near rest length, stops any "Power Up" tagged Throwdynamite from throwing.
		if(transform.localScale.y <= 1.3f)
		{
			Throwdynamite dynamite;
			
			if(GameObject.FindGameObjectWithTag("Power Up"))
			{
				dynamite = (Throwdynamite) GameObject.FindGameObjectWithTag("Power Up").GetComponent(typeof(Throwdynamite));
				
				if(dynamite)dynamite.doThrow = false;
			}
		
		}
		
		
		
		if(transform.localScale.y <= 3)
			rope.renderer.material.mainTextureScale = new Vector2 (1,1);
				
        transform.localScale -= new Vector3(0, speed * Time.fixedDeltaTime, 0);
		
		rope.renderer.material.mainTexture = ropeTex[0];
		ropePiece.renderer.material.mainTexture = ropeTex[0];

		

        // Snaps to the rest scale so the last step cannot leave the rope shorter than at start,
        // then resets the flags.
        if (transform.localScale.y <= oriScale.y)
        {
			Vector3 scale = transform.localScale;
			scale.y = oriScale.y;
			transform.localScale = scale;
			

			clawReturn.Stop();

			//i have to stop the regain sfx if the claw returned on its own
			

			
            if(laser)laser.renderer.enabled = true;

			if (!is2D) minerAnimator.SetBool("doesRetract", false); 
			
			// Hands any held item to ClawWorking once the claw is home.
			if( clawScript.item) clawScript.CollectItem();
			
            returnFlag = true;
            max = false;

			returningClaw = false;
			
			// Forcing doRotation true after the toggle makes sure rotation ends up on, whatever
			// state it was in before.
			cannonScript.ToggleRotation();
			cannonScript.doRotation = true;
			
			claw_r.transform.localRotation = Quaternion.Euler(0, 0, 0);
			claw_l.transform.localRotation = Quaternion.Euler(0, 0, 0);
			
			rope.renderer.material.mainTextureScale = new Vector2 (1,1);

        }

		if (!clawScript.decreaseSpider)
			cartMove.playIdle = true;
		

    }


    /// <summary>
    /// Ends the cartIncline window 0.25 s after firing.
    /// </summary>
    IEnumerator Wait() 
	{
		
		yield return new WaitForSeconds(0.25f);
		
		cartIncline = false;
	}
	
	
/// <summary>
/// At full extension, shows ropeTex[4], then after 0.01 s shows ropeTex[5] with tiling reset to 1.
/// </summary>
public IEnumerator ClawStrucked() 
{
		
		rope.renderer.material.mainTexture = ropeTex[4];
		
		
		yield return new WaitForSeconds(0.01f);
		 
		rope.renderer.material.mainTextureScale = new Vector2 (1,1);
		rope.renderer.material.mainTexture = ropeTex[5];
		
		yield return new WaitForSeconds(0.01f);
		
}
	

}
