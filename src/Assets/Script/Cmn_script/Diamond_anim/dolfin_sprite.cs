/*
 * Moves a sprite left by 0.007 units per physics step while it plays a 24-cell, 4-by-6 animation.
 * When the sheet's offset reaches one end cell, it turns transparent, jumps back to the x saved in
 * Start and stops. Wait then keeps it hidden and restarts play after 2.36 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dolfin : MonoBehaviour
{
	public Selective_cols_rows_playing_spriteSheet spriteSheet;
	public float orignalPos;
	public float dtime;
	public bool play;

	public dolfin ()
	{
		play = true;	
	}


	public virtual void  Start ()
	{
		orignalPos = transform.position.x;
	}

	public virtual void  FixedUpdate ()
	{
		if(play){
			Color c = transform.renderer.material.color;
			c.a = 1;
			transform.renderer.material.color = c;
			spriteSheet.SetSpriteAnimation( 4 ,  6 ,  0 ,  0 ,  24 ,  10 );
			Vector3 pos = transform.position;
			pos.x -= 0.007f ;
			transform.position = pos;
			// An exact x of 0.5 and a y at or just below zero mark the end cell. The small
			// negative bound lets y count as zero despite float rounding.
			if(spriteSheet.offset.x == 0.5f && spriteSheet.offset.y <= -2.980232e-08f){
				Color c2 = transform.renderer.material.color;
				c2.a = 0;
				transform.renderer.material.color = c2;
				play = false;
				Vector3 startPos = transform.position;
				startPos.x = orignalPos;
				transform.position = startPos;
			}
			}
			else{
			// A new Wait starts every physics step while play is false, so many copies overlap,
			// and the first one to finish restarts play.
			StartCoroutine (Wait());
			}
	}
	
	public virtual IEnumerator  Wait ()
	{
		print("wait");
		Color c = transform.renderer.material.color;
		c.a = 0;
		transform.renderer.material.color = c;
		yield return new WaitForSeconds(2.36f);
		play = true;
	}
}
