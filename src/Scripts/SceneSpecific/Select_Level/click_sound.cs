/*
 * Toggles sound effects through the PlaySfxAudio preference, which Fish reads before playing its
 * claw sound. Start shows the on material only when the value is 1, and a missing key reads as 0.
 * A press shows the down material. A release flips the flag, swaps the material and saves 1 or 0.
 */
using UnityEngine;

[System.Serializable]
public class click_sound : Store_button_click {
    public Material sound_on_mat;
    public Material sound_off_mat;
    public Material sound_down_mat;
	
    internal bool soundOn = true;
    void  Start ()
    {
        base.Start();
        if(PlayerPrefs.GetInt("PlaySfxAudio") == 1)
        {
            renderer.material = sound_on_mat;
            soundOn = true;
        }
        else
        {
            renderer.material = sound_off_mat;
            soundOn = false;
        }
    }
    void  Update ()
    {
	
    }
    public override void OnMouseDown()
    {
        base.OnMouseDown();
        renderer.material = sound_down_mat;
    }
    public override void OnMouseUp()
    {
        base.OnMouseUp();
        if(soundOn == true)
        {
            renderer.material = sound_off_mat;
            PlayerPrefs.SetInt("PlaySfxAudio", 0);
            soundOn = false;
        }
        else
        {	renderer.material = sound_on_mat;
            PlayerPrefs.SetInt("PlaySfxAudio", 1);
            soundOn = true;
        }
    }
}
