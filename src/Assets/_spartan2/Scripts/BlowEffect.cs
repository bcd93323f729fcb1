/*
 * Every frame, feeds fixed arguments to the attached sprite-sheet player and, when the
 * PlaySfxAudio preference equals 1, starts the sound unless it is already playing.
 */
using UnityEngine;

public class BlowEffect : MonoBehaviour
{
    public Selective_cols_rows_playing_spriteSheet spritePlayScript;


    public AudioSource sound;

	public BlowEffect() {}
	
	public virtual void Update() {

        spritePlayScript.SetSpriteAnimation(6, 1, 0, 0, 6, 6);

        if (PlayerPrefs.GetInt("PlaySfxAudio") == 1)
        {
            if (!sound.isPlaying)
                sound.Play();
        }
	}
	
	public virtual void Main() {}
}
