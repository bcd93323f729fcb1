/*
 * Drives a crow's sprite-sheet idle loop. Start picks one of two coroutines from the
 * playCrow1/playCrow2 flags. That coroutine rewrites six cached integers on a timed schedule, and
 * Update passes them to spriteScript every frame. If both flags are equal, no coroutine starts and
 * Update keeps sending the defaults: zeros, with totCells at 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CrowAnimation1 : MonoBehaviour {

	public Selective_cols_rows_playing_spriteSheet spriteScript;
	private int colCount;
	private int rowCount;
	private int rowNum;
	private int colNum;
	private int totCells = 1;
	private int fps;

	public bool playCrow1;
	public bool playCrow2;

	// Use this for initialization
	private bool playIdle;
	public float i;
	public virtual void Start () {
		playIdle = true;

		if (playCrow1 == true && playCrow2 == false)
				StartCoroutine (PlayIdleSprite1 ());
		else if (playCrow1 == false && playCrow2 == true)
				StartCoroutine (PlayIdleSprite2 ());
	}
	
	// Update is called once per frame
	public virtual void Update () {
		spriteScript.SetSpriteAnimation (colCount, rowCount, rowNum, colNum, totCells, fps);

	}
	
	/// <summary>
	/// Casts each boxed argument straight to int, so callers must pass int values; a boxed float or
	/// long throws InvalidCastException.
	/// </summary>
	public virtual void SetSpriteVariables(object colcnt, object rowcnt, object rownum, object colnum, object totcells, object fps1){
		this.colCount = (int)colcnt;
		this.rowCount = (int)rowcnt;
		this.rowNum = (int)rownum;
		this.colNum = (int)colnum;
		this.totCells = (int)totcells;
		this.fps = (int)fps1;
	}

	/// <summary>
	/// One cycle lasts 5.6 seconds (1 + 2 + 0.6 + 2) and repeats while playIdle is true; nothing
	/// here sets it false.
	/// </summary>
	public virtual System.Collections.IEnumerator PlayIdleSprite1 ()
	{
		while(playIdle == true)
		{
			SetSpriteVariables (2, 7, 0, 0, 4, 3);
			yield return new WaitForSeconds(1);
			SetSpriteVariables (2, 7, 0, 0, 6, 3);
			yield return new WaitForSeconds(2);
			SetSpriteVariables (2, 7, 3, 0, 6, 8);
			yield return new WaitForSeconds(0.6f);
			SetSpriteVariables (2, 7, 0, 0, 1, 3);
			yield return new WaitForSeconds(2);

		}
	}
	public virtual System.Collections.IEnumerator PlayIdleSprite2 ()
	{
		while(playIdle == true)
		{
			SetSpriteVariables (3, 2, 0, 0, 1, 3);
			yield return new WaitForSeconds(3);
			SetSpriteVariables (3, 2, 0, 0, 6, 5);
			yield return new WaitForSeconds(5);
			

		}
	}
}
