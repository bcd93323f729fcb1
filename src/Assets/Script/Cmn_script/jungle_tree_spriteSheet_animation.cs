/*
 * Switches a tree sprite between a 3-cell animation at 25 fps and a single cell at 1 fps, once a
 * second. Since Update starts a new coroutine every frame, overlapping copies decide when the flag
 * actually changes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class jungle_tree_animation : MonoBehaviour
{
	public Selective_cols_rows_playing_spriteSheet spriteSheet;
	public bool play ;

	public jungle_tree_animation ()
	{
		play = true;		
	}


	public virtual void  Start ()
	{
	}

	public virtual void  Update ()
	{
		if (play) {
			spriteSheet.SetSpriteAnimation (1, 3, 0, 0, 3, 25);
			StartCoroutine (wait());
		} else {
			spriteSheet.SetSpriteAnimation (1, 3, 0, 0, 1, 1);
			StartCoroutine (wait1());
		}
		
	}
	
	public virtual IEnumerator  wait ()
	{
		yield return new WaitForSeconds(1);
		play = false;	
	}
	public virtual IEnumerator  wait1 ()
	{
		yield return new WaitForSeconds(1);
		play = true;	
	}
}
