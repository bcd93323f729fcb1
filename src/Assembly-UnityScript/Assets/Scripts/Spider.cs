/*
 * Sets this critter's stats before base Start runs, then walks it horizontally each frame until
 * the claw touches it. If pest_spray is owned, the spider retags itself InactiveSpider, and a claw
 * touch then fades it out and destroys it. A touch while it has a parent plays a sound, stops it
 * and changes the sprite sheet.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Spider : Critter
{
	internal bool shouldMove = true;
	internal float dt;
	internal float restTime = 1f;
	internal bool playIdel;
	internal ClawWorking ClawWorkingScript;
	public AudioClip[] audioSourceArr;
	public AudioSource source;

	public override void Start ()
	{
		
		isCollectable = true;
		value = 10;
		weight = 15;
		horizontalMove = true;
		minRestTime = 1f;
		maxRestTime = 2f;
		canChangeDirection = true;
		moveSpeed = 1.5f;
		base.Start ();
		
		
		ClawWorkingScript = (ClawWorking)GameObject.Find("claw").GetComponent(typeof(ClawWorking));
		print(transform.name+" in clawwrkng "+ClawWorkingScript.pest_spray);
		if (PlayerPrefs.GetInt("pest_spray") == 1)
		   tag = "InactiveSpider";
		StartCoroutine (GenerateRestTime());
		
	}
	
	public virtual void Update ()
	{
		if(shouldMove)
		{
		 if (transform.position.x <= startPoint-0.5f || transform.position.x >= endPoint+0.5f)
		           StartCoroutine (GenerateRestTime());			
		 base.MoveHorizontal ( 2,11,9,0,3,8);
		}
	}
	
	public virtual IEnumerator GenerateRestTime ()
	{
		// This only waits a random span; callers do not yield on it, so movement does not pause.
		restTime = Random.Range (minRestTime, maxRestTime);
		yield return new WaitForSeconds (restTime);
	}
	
	
	
	public virtual IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.name == "claw" && transform.parent)
		{
			if (PlayerPrefs.GetInt("PlaySfxAudio") == 1)
			{
			source.audio.clip = audioSourceArr[0];
			source.Play();
			}
			shouldMove = false;
			PlaySelectiveSpriteSheet (2,11, 6,1, 4, 10);
			
		}
		else if (other.name == "claw" && transform.tag == "InactiveSpider")
		{
			shouldMove = false;
			
			// Alpha drops by a growing i each frame: 0.1+0.11+…+0.17 = 1.08, so the spider is
			// clear after eight frames, while the loop runs about 90 frames before Destroy.
			for (float i = 0.1f;i<1;i+=0.01f)
			{
				Color color = renderer.material.color;
				color.a -= i;
				renderer.material.color = color;
				yield return null;
			}
			Destroy(gameObject);
		}
	}
}
