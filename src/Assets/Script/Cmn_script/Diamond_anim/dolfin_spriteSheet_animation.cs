/*
 * Switches a sprite between a 3-cell row at 19 fps and a 2-cell row at 15 fps. A 1.2 s coroutine
 * flips the play flag. Because Update starts a new coroutine every frame, the switch times come
 * from many overlapping copies rather than from one timer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dolfin_spriteSheet_animation : MonoBehaviour
{
	public Selective_cols_rows_playing_spriteSheet spriteSheet;
	public bool play ;

	public dolfin_spriteSheet_animation ()
	{
		play = true;		
	}


	public virtual void  Start ()
	{
	}

	public virtual void  Update ()
	{
		if (play) {
			spriteSheet.SetSpriteAnimation (1, 14, 9, 0, 3, 19);
			StartCoroutine (wait());
		} else {
			spriteSheet.SetSpriteAnimation (1, 14, 4, 0, 2, 15);
			StartCoroutine (wait1());
		}

	}
	
	public virtual IEnumerator  wait ()
	{
		yield return new WaitForSeconds(1.2f);
		play = false;	
	}
	public virtual IEnumerator  wait1 ()
	{
		yield return new WaitForSeconds(1.2f);
		play = true;	
	}
}
