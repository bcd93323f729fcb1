/*
 * Toggles background music. Start reads the PlayBgAudio preference, where only 1 means on and a
 * missing key reads as 0. A press shows the down material. A release flips the state, swaps the
 * material, stops or plays the audio object and saves the preference.
 */
using UnityEngine;

[System.Serializable]
public class click_music : Store_button_click {
    public Material music_on_mat;
    public Material music_off_mat;
    public Material music_down_mat;
	
    internal bool musicOn= true;
    internal GameObject bgAudio;
    void  Start ()
    {
        bgAudio = GameObject.Find("Game_Level_Audio(Clone)");
        base.Start();
        if(PlayerPrefs.GetInt("PlayBgAudio") == 1)
        {
            renderer.material = music_on_mat;
            musicOn = true;
        }
        else
        {
            renderer.material = music_off_mat;
            musicOn = false;
        }
    }
    void  Update ()
    {
	
    }
    public override void OnMouseDown()
    {
        base.OnMouseDown();
        renderer.material = music_down_mat;
    }
    public override void OnMouseUp()
    {
        base.OnMouseUp();
        if(musicOn == true)
        {
            renderer.material = music_off_mat;
            // If the audio object was not found, the button shows off but musicOn stays true and
            // nothing is saved, so the next release takes this branch again.
            if(bgAudio)
            {
                ((AudioSource)bgAudio.GetComponent(typeof(AudioSource))).audio.Stop();
                PlayerPrefs.SetInt("PlayBgAudio", 0);
                musicOn = false;
            }
        }
        else
        {
            renderer.material = music_on_mat;
            ((AudioSource)bgAudio.GetComponent(typeof(AudioSource))).audio.Play();
            PlayerPrefs.SetInt("PlayBgAudio", 1);
            musicOn = true;
        }
    }
}
