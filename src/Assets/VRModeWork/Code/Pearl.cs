/*
 * Animates a pearl until the claw grabs it. While notGrabbed is set, Update applies one sprite
 * setting every frame and keeps a three-second wait coroutine running. Each time the wait sets
 * stay, the next Update applies the other setting once, starts a new wait and clears stay. The
 * claw's touch stops this cycle.
 */
using UnityEngine;
using System.Collections;

public class Pearl : MonoBehaviour
{
	public bool stay;
	public bool notGrabbed = true;
	bool waiting;
	public Selective_cols_rows_playing_spriteSheet spriteSheet;
    public AudioSource pearlOpen;

	
	public virtual void Start () {
		
	}	
	
	public virtual void Update () {
		if (notGrabbed)
		if (stay) {
			spriteSheet.SetSpriteAnimation(1,9,0,0,2,2); 
			StartCoroutine( wait() );
            stay = false;
		}
		else 		
		{
        spriteSheet.SetSpriteAnimation(1,9,0,2,6,6); 
        // waiting is set from the first step of wait, so only one wait runs at a time.
        if (!waiting) StartCoroutine(wait());
		}
	}
	
	public virtual IEnumerator wait () {
		waiting = true;
		yield return new WaitForSeconds(3);
		stay = true;
		waiting = false;
	}	

	void OnDisable () {
		// Resets waiting so Update can start a new wait after the object is enabled again.
		waiting = false;
	}

    public virtual IEnumerator OnTriggerEnter(Collider other) {
        // Reacts only to the object named "claw" and only while the pearl has a parent. It plays
        // the open sound if sound effects are on, stops the Update cycle, then applies the closed
        // setting after half a second.
        if (other.name == "claw" && transform.parent) {

            if (PlayerPrefs.GetInt("PlaySfxAudio")==1) pearlOpen.Play();
            notGrabbed = false;
            yield return new WaitForSeconds(0.5f);
            spriteSheet.SetSpriteAnimation(1,9,0,0,2,2);
        }
    }
}
