/*
 * Plays a looping frog animation while move is true. When a collider tagged "Claw" enters its
 * trigger, it clears move so Update stops resending the loop, and sends a second animation once.
 */
using UnityEngine;

[System.Serializable]
public class Frog : MonoBehaviour {

	// Use this for initialization
	public Selective_cols_rows_playing_spriteSheet spriteSheet;
	public bool move;
	public Frog()
	{
		move = true;
		}
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	if(move==true)
		spriteSheet.SetSpriteAnimation (1, 21, 0, 0,12,3);
	}
	public virtual void OnTriggerEnter(Collider other)
    {
		if(other.tag.Equals("Claw"))
		{
			move=false;
			spriteSheet.SetSpriteAnimation (1, 21, 13, 0, 7,10);
		}
	}
}
