/*
 * Makes a ghost drift between random points inside set bounds and play idle or grabbed animations.
 * When the claw grabs it, ghosts swap color. A blue ghost turns the nearest red ghost blue. A red
 * ghost turns every blue ghost red. Start gets the sprite player and rope script, and gameDelay
 * keeps speed at zero for the first 4 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ghost_anim_spriteSheet : MonoBehaviour
{
	internal Selective_cols_rows_playing_spriteSheet spriteSheetPlay;	
	internal bool playIdle ;
	internal bool notGrabb;
	public float minX;
	public float maxX;
	public float minY;
	public float maxY;	
	internal float delay;
	internal float speed;
	public float travelTime;
	internal float timing;
	Vector3 ghostEndPoint;
	Vector3 ghostStartPoint;
	public Texture bluetexture;
	public Texture redtexture;
	public Scale ropeScript;
	internal bool playGrabbed;
	internal ClawWorking clawScript;
	
	public ghost_anim_spriteSheet ()
	{
		playIdle = true;
		notGrabb = true;
	}


	public virtual void  Start ()
	{
		spriteSheetPlay = (Selective_cols_rows_playing_spriteSheet)GetComponent (typeof(Selective_cols_rows_playing_spriteSheet));
		// With int arguments Random.Range leaves out the maximum, so delay is 5 or 6 seconds.
		delay = Random.Range (5, 7);
		speed = 0;
		ropeScript = (Scale)GameObject.Find ("Empty_rope").GetComponent (typeof(Scale));
		StartCoroutine (gameDelay());
	}

	public virtual void  Update ()
	{
		timing += Time.deltaTime;
		if (notGrabb) {
			if (playIdle)
				PlaySelectiveSpriteSheet (6, 7, 0, 0, 24, 5);
			// When Time.time passes travelTime, a new end point is picked and the next pick is set
			// delay seconds later. With travelTime at 0, the first frame picks at once.
			if (Time.time > travelTime) {
				travelTime = Time.time + delay;
				ghostEndPoint.x = Random.Range (minX, maxX);
				// ghostEndPoint.z is never set and stays 0, so the ghost is also pulled toward z =
				// 0.
				ghostEndPoint.y = Random.Range (minY, maxY);
			} else {
				if (transform.position.x < ghostEndPoint.x && transform.localScale.x > 0) {
					Vector3 scale = transform.localScale;
					scale.x = -scale.x;
					transform.localScale = scale;
				} else if (transform.position.x > ghostEndPoint.x && transform.localScale.x < 0) {
					Vector3 scale = transform.localScale;
					scale.x = -scale.x;
					transform.localScale = scale;
					playIdle = false;
					PlaySelectiveSpriteSheet (6, 7, 3, 4, 1, 5);
					playIdle = true;
				} 
				// Until gameDelay sets speed, the step is zero and the ghost only turns without
				// moving.
				transform.position = Vector3.MoveTowards (transform.position, ghostEndPoint, Time.deltaTime * speed);
			}
		} else {
			if (playGrabbed) {
				PlaySelectiveSpriteSheet (6, 7, 4, 0, 12, 12);
			} else {
				PlaySelectiveSpriteSheet (6, 7, 6, 1, 1, 10);
			}
		}
	}

	/// <summary>
	/// Returns the RedGhost-tagged object nearest this ghost, or null if there are none.
	/// </summary>
	public virtual GameObject  FindClosestEnemy ()
	{
		GameObject closest = null;
		foreach (GameObject red in GameObject.FindGameObjectsWithTag ("RedGhost"))
			if (closest == null || Vector3.Distance (red.transform.position, transform.position) < Vector3.Distance (closest.transform.position, transform.position)) closest = red;
		return closest;
	}

	public virtual void  PlaySelectiveSpriteSheet ( int colCount ,   int rowCount ,   int rowNumber ,   int colNumber ,   int totalCells ,   int fps )
	{
		spriteSheetPlay.SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);
	}

	public virtual IEnumerator  OnTriggerEnter ( Collider other  )
	{
		// The grab only counts while the rope is not pulling back and the ghost has a parent.
		if (other.tag == "Claw" && transform.tag == "BlueGhost" && !ropeScript.returningClaw && transform.parent != null) {
			if(PlayerPrefs.GetInt("PlaySfxAudio")==1){
			((AudioSource)GetComponent(typeof(AudioSource))).audio.Play ();
			}
			notGrabb = false;
			playIdle = false;
			playGrabbed = true;
			GameObject closeObj = FindClosestEnemy ();
			if (closeObj != null) {
				closeObj.renderer.material.mainTexture = bluetexture;
				// The converted ghost gets twice this ghost's mass, while the red branch gives
				// converted ghosts equal mass.
				closeObj.rigidbody.mass = 2 * gameObject.rigidbody.mass;
				closeObj.tag = "BlueGhost";
			}
			yield return new WaitForSeconds(0.5f);
			playGrabbed = false;
		}
		// The blue branch changes only other objects' tags, so a ghost that has just handled the
		// blue case is still BlueGhost here and skips this branch.
		if (other.tag == "Claw" && transform.tag == "RedGhost" && !ropeScript.returningClaw && transform.parent != null) {
			if(PlayerPrefs.GetInt("PlaySfxAudio")==1){
			((AudioSource)GetComponent(typeof(AudioSource))).audio.Play ();
			}
			notGrabb = false;
			playIdle = false;
			playGrabbed = true;
			GameObject[] ghost = GameObject.FindGameObjectsWithTag ("BlueGhost");
			for (int j = 0; j < ghost.Length; j++) {
				ghost [j].renderer.material.mainTexture = redtexture;
				ghost [j].tag = "RedGhost";
				ghost [j].rigidbody.mass = gameObject.rigidbody.mass;
			}
			yield return new WaitForSeconds(0.5f);
			playGrabbed = false;
		}
	}
	
	/// <summary>
	/// Random.Range with float arguments gives a speed from 1 to 2.
	/// </summary>
	public virtual IEnumerator  gameDelay ()
	{
		yield return new WaitForSeconds(4);
		speed = Random.Range (1.0f, 2.0f);
	}
}
