/*
 * Switches the sprite sheet to one row for a second and then back to row 0; the four public
 * coroutines pick rows 1 to 4.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StoreGirlanimation1 : MonoBehaviour
{
	Selective_cols_rows_playing_spriteSheet spriteSheetPlay;

	void Awake ()
	{
		spriteSheetPlay = (Selective_cols_rows_playing_spriteSheet) GetComponent(typeof(Selective_cols_rows_playing_spriteSheet));
	}

	public IEnumerator OnclickAnim ()
	{
		return PlayRow(1);
	}
	public IEnumerator enoughMoney ()
	{
		return PlayRow(2);
	}
	public IEnumerator SmileGirl ()
	{
		return PlayRow(3);
	}
	public IEnumerator AngryGirl ()
	{
		return PlayRow(4);
	}

	/// <summary>
	/// Awake must have run first. The body runs only when the returned enumerator is stepped, as it
	/// is when started as a coroutine.
	/// </summary>
	IEnumerator PlayRow (int row)
	{
		spriteSheetPlay.rowNumber = row;
		yield return new WaitForSeconds(1);
		spriteSheetPlay.rowNumber = 0;
	}
}
