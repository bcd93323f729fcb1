/*
 * Drives a speech-bubble sprite through a sheet of 1 column and 14 rows. One second after Start,
 * idel is set, and Update runs hiAnim, which plays one cell and hides the renderer a second later.
 * soldHeart and angryExp show the renderer again and play other rows.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class comment_box_sprite : MonoBehaviour
{
	public Selective_cols_rows_playing_spriteSheet spriteSheetPlay;
	internal bool idel;
	internal bool angry;

	public virtual IEnumerator  Start ()
	{
		yield return new WaitForSeconds(1);
		idel = true;
	}

	public virtual void  Update ()
	{
		// A new coroutine starts on every frame the flag stays set, so several copies of hiAnim
		// run in the first 0.2 s. Each copy clears idel and hides the renderer.
		if (idel) {
			StartCoroutine ("hiAnim");
		}
		if (angry) {
			StartCoroutine ("angryExp");
		}
	}
	
	public virtual IEnumerator  hiAnim ()
	{
		PlaySelectiveSpriteSheet( 1,14,13,0,1,12);
		yield return new WaitForSeconds(0.2f);
		idel = false;
		yield return new WaitForSeconds(1);
		this.renderer.enabled = false;
	}
	public virtual IEnumerator  soldHeart ()
	{
		this.renderer.enabled = true;
		PlaySelectiveSpriteSheet( 1,14,7,0,2,15);
		yield return new WaitForSeconds(0.3f);
		yield return new WaitForSeconds(1);
		this.renderer.enabled = false;
	}
	public virtual IEnumerator  angryExp ()
	{
		// Setting angry makes Update start angryExp again each frame until the flag is cleared 0.5
		// s later.
		angry = true;
		this.renderer.enabled = true;
		PlaySelectiveSpriteSheet( 1,14,4,0,1,5);
		yield return new WaitForSeconds(0.5f);
		angry = false;
		yield return new WaitForSeconds(1);
	}
	/// <summary>
	/// Arguments are passed in order: columns, rows, row, start column, cell count, fps.
	/// </summary>
	public virtual void  PlaySelectiveSpriteSheet ( int colCount ,   int rowCount ,   int rowNumber ,   int colNumber ,   int totalCells ,   int fps )
	{
		spriteSheetPlay.SetSpriteAnimation( colCount ,  rowCount ,  rowNumber ,  colNumber ,  totalCells ,  fps );
	}
}
