/*
 * Moves the "cannon_holder" object along x toward the clicked point, clamped to min and max, and
 * coordinates with the rope's Scale component. A click above y 1.68 starts a move and sets
 * launchClaw. A click lower down only sets launchClaw, and only once moving is allowed. Start
 * waits 4 s before setting moveFlag. Scale clears moveFlag and move while the claw is out and sets
 * moveFlag again once the claw is back. When the holder arrives, the move sound stops, the brake
 * sound plays and launchClaw is set.
 */
using UnityEngine;
using System.Collections;

public class cart_move : MonoBehaviour 
{
	public Transform obj;
	public RaycastHit hit;
	Ray ray;
	public bool move;
	/// <summary>
	/// Largest x step per Update call passed to MoveTowards; it is not scaled by deltaTime.
	/// </summary>
	internal float moveSpeed = 0.033f;
	public float moveTime;
    public AudioSource audioMoveCart;
    public AudioSource audioCartBrake;
	private float startTime;
	public CanonHandle cn;
	public Selective_cols_rows_playing_spriteSheet sl;
	
	public bool moveFlag;
	
	public Scale ropeScript;
	
	internal float oriY;
	
	IEnumerator Start () 
	{
		
		moveIndicator = (Arrow) GameObject.Find("Main Camera").GetComponent(typeof(Arrow));
		
		obj = GameObject.Find ("cannon_holder").transform;
		// Base height for the small vertical bob applied while moving.
		oriY = obj.transform.position.y;
		
		 
		ropeScript = (Scale) GameObject.Find("Empty_rope").GetComponent(typeof(Scale));
		
		// An adrenaline value of 1 swaps in the smooth move sound and raises the step to 0.05.
		adrenaline = PlayerPrefs.GetInt("adrenaline");
		
		if (adrenaline == 1)
		{
			audioMoveCart = audioCartSmooth;
			moveSpeed = 0.05f;
		}
		
		else moveSpeed = 0.033f;
		
		// Clicks before this can still set move, but nothing moves until moveFlag is true.
		yield return new WaitForSeconds (4);
		moveFlag = true;
		
	}
	
	public bool placeArrow; 
	public float max;
	public float min;
	public bool playIdle;

	public Arrow moveIndicator;

	
	void Update () 
	{
		
		if(Input.GetButtonDown("Fire1"))
		{
		
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			// The first cast reaches only 100 units; hits above y 1.68 that are not on objects
			// named Pause or Dynamites start a move.
			if (Physics.Raycast(ray, out hit, 100) && hit.point.y > 1.68f && !hit.collider.name.Equals("Pause") && !hit.collider.name.Equals("Dynamites"))
			{
					
				//If you clicked somewhere other than on the ground or pause button
				print ("hit " + hit.collider.name);
				move = true;
				ropeScript.launchClaw = true;
			}
			
			else if (Physics.Raycast(ray, out hit, 10002))
			{
				
				// The empty branches ignore high hits beyond 100 units and hits on Pause or
				// Dynamites; only low hits launch the claw.
				if(hit.point.y >= 1.68f){ }
				
				else if (hit.collider.name.Equals("Pause")){ }
				else if (hit.collider.name.Equals("Dynamites")){ }
				
		
				else
				{
					if(moveFlag) //only launch claw up
						ropeScript.launchClaw = true;
				}
				
			}
		}
		
		if(move && moveFlag)
		{
			
			
			
			// Re-casts the ray stored at the last click each frame to refresh hit, then picks one
			// sprite animation when the target is right of this object and another when it is
			// left.
			if (Physics.Raycast(ray, out hit, 10002))
			{
				if (hit.point.x > this.transform.position.x) 
					sl.SetSpriteAnimation(9,6, 2, 0, 1, 1);
				
					
			}
			
			if (Physics.Raycast(ray, out hit, 10002))
			{
				if (hit.point.x < this.transform.position.x) 
					sl.SetSpriteAnimation(9,6, 2, 1, 1, 1);
			}
			
			
			this.transform.position = new Vector3 (this.transform.position.x, oriY + Mathf.PingPong(Time.time/8, 0.02f), this.transform.position.z);
			
			// Targets past a limit are clamped: with max = 5, a click at x 7 moves the holder
			// toward 5 and the arrow is placed at 5.
			if(hit.point.x >= max)
			{
			obj.transform.position = new Vector3(Mathf.MoveTowards(obj.transform.position.x, (max), moveSpeed), obj.transform.position.y, obj.transform.position.z);
				print ("still moving to max");
				
				placeArrow = true;
				
				PlaceArrow(max);
				//move the direction indicator to +20
				
				if(!audioMoveCart.isPlaying && PlayerPrefs.GetInt("PlaySfxAudio") == 1) 
					audioMoveCart.Play();
				

				
			}
			
			else if (hit.point.x <= min) 
			{
				obj.transform.position = new Vector3(Mathf.MoveTowards(obj.transform.position.x, (min), moveSpeed), obj.transform.position.y, obj.transform.position.z);
				print ("still moving to min");
				
				placeArrow = true;
				
				PlaceArrow(min);
				//move the direction indicator to -20
				
				if(!audioMoveCart.isPlaying && PlayerPrefs.GetInt("PlaySfxAudio") == 1) 
				audioMoveCart.Play();
				
				
				
				
			}
			
			
			else if (hit.point.x < max || hit.point.x > min)
			{
				// An in-range target moves the holder toward the clicked x itself.
				obj.transform.position = new Vector3(Mathf.MoveTowards(obj.transform.position.x, (hit.point.x), moveSpeed), obj.transform.position.y, obj.transform.position.z);
				
				if(!audioMoveCart.isPlaying && PlayerPrefs.GetInt("PlaySfxAudio") == 1) 
				audioMoveCart.Play();
			
				
			}  

			
			// Exact float equality works because MoveTowards returns the target itself once it is
			// within one step.
			if(obj.transform.position.x == hit.point.x || obj.transform.position.x == max || obj.transform.position.x == min){
				playIdle = true;
				move = false;
				audioMoveCart.Stop();
				if(PlayerPrefs.GetInt("PlaySfxAudio") == 1) 
				audioCartBrake.Play();
				ropeScript.launchClaw = true;
				
				
			}
			else playIdle = false;
			
			
		
		}
		
		
		
	}
	
	/// <summary>
	/// Moves moveIndicator.object1 to x = place at a fixed y and z; clearing placeArrow limits this
	/// to one placement each time the flag is set.
	/// </summary>
	public void PlaceArrow (float place)
	{
		if(placeArrow)
		{
			//move the direction indicator to +20
			moveIndicator.object1.transform.position = new Vector3 (place,2.050334f,-1.874007f);
			placeArrow = false;
		}
	}
	
	public Arrow gearCam;
	public AudioSource audioCartSmooth;
	private int adrenaline;
	
}
