/*
 * Cycles a 14-row sprite sheet through four states: play, eyeanim, repeat and stay, then back to
 * play. Each state lasts about 1.8 s. Update restarts the current state's coroutine every frame,
 * and each coroutine clears the flags of the states before it and sets the next one.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class jungle_lion_animation : MonoBehaviour
{
	public Selective_cols_rows_playing_spriteSheet spriteSheet;
	public bool play ;
	public bool stay ;
	public bool eyeanim ;
	public bool repeat ;

	public virtual void  Start ()
	{
		play = true;		
	} 

	public virtual void  Update ()
	{
		// The else-if order gives priority to stay, then play, eyeanim and repeat. A flag left set
		// by an overlapping coroutine therefore yields to the higher state.
		if (stay) {
			spriteSheet.SetSpriteAnimation (1, 14, 1, 0, 1, 3);	
			StartCoroutine (wait());
		} else if (play) {
			spriteSheet.SetSpriteAnimation (1, 14, 0, 0, 14, 3);
			StartCoroutine (wait1());
		} else if (eyeanim) {
			spriteSheet.SetSpriteAnimation (1, 14, 12, 0, 2, 5);
			StartCoroutine (wait2());
		} else if (repeat) {
			// The fps argument −3 is passed to SetSpriteAnimation as it is.
			spriteSheet.SetSpriteAnimation (1, 14, 14, 0, 10, -3);
			StartCoroutine (wait3());
		}
	} 

	public virtual IEnumerator  wait ()
	{
		// Clears every other flag before setting play, which returns the cycle to its start.
		yield return new WaitForSeconds(1.8f);
		stay = false;	
		repeat = false;	
		eyeanim = false;	
		play = true;
	}

	public virtual IEnumerator  wait1 ()
	{
		repeat = false;
		yield return new WaitForSeconds(1.8f);
		play = false;	
		eyeanim = true;
		stay = false;
	}
	public virtual IEnumerator  wait2 ()
	{
		play = false;
		stay = false;
		yield return new WaitForSeconds(1.8f);
		repeat = true;
		eyeanim = false;
	}
	
	public virtual IEnumerator  wait3 ()
	{
		eyeanim = false;
		play = false;	
		yield return new WaitForSeconds(1.8f);
		stay = true;	
		repeat = false;
	}
}
