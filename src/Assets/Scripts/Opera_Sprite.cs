/*
 * Alternates a sprite sheet between two animation settings on a timer. Update starts the play1
 * coroutine whenever changeColor is true. play1 switches to the second setting after wait seconds
 * and back to the first after a further wait.
 */
using UnityEngine;
using System.Collections;

public class Opera_Sprite : MonoBehaviour
{
	public Selective_cols_rows_playing_spriteSheet spriteSheet;
	public float wait = 2.0f;
	public bool  changeColor = true;

	public virtual void Start () {
		changeColor = true;
	}	
		
	public virtual void Update () {
		if (changeColor) StartCoroutine(play1() );
	}	

	public virtual IEnumerator play2 () {
		 spriteSheet.SetSpriteAnimation(2,3,0,0,3,1); 
         yield return new WaitForSeconds(wait);
         changeColor = true;
	     print("-----");
	}
	
	public virtual IEnumerator play1 () {
		 // Cleared before the first yield so the next frame's Update does not start another run at
		 // once.
		 changeColor = false;
		 yield return new WaitForSeconds(wait);
         spriteSheet.SetSpriteAnimation(2,3,1,0,3,1); 
         changeColor = false;
         yield return new WaitForSeconds(wait);
         changeColor = true;
		 spriteSheet.SetSpriteAnimation(2,3,0,0,3,1);
		 yield return new WaitForSeconds(wait);
		 changeColor = false;
		 StartCoroutine(Wait() );
	}	
	

	public virtual IEnumerator Wait () {
        yield return new WaitForSeconds(2);
	}	
}
