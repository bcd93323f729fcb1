/*
 * A settings button that folds the help, rate, Sound and Music buttons in and out. Start finds
 * them by name, stacks them on this button with small z offsets and deactivates the four scripts.
 * Each release toggles menu_up and starts click. On opening, click reactivates those scripts; in
 * both directions it then lerps each button between this button's position and its slot above it,
 * over time seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class click_settings : Store_button_click {
    public bool menu_up ;
    public click_sound msc;
    public click_music snd;
    public click_rate rt;
    public click_appfire apfr;
    public click_help hp;
    public float time ;
    public GameObject helpBtn;
    public GameObject rateBtn;
    public GameObject SoundBtn;
    public GameObject MusicBtn;
	
    void  Start ()
    {
        base.Start();
        helpBtn = GameObject.Find("help");
        rateBtn = GameObject.Find("rate");
        SoundBtn = GameObject.Find("Sound");
        MusicBtn = GameObject.Find("Music");
        // These z offsets, -0.2 to -0.6, equal the end positions of the closing animation, so
        // opening starts from where the buttons rest.
        helpBtn.transform.position=new Vector3(transform.position.x,transform.position.y, transform.position.z-0.2f);
        rateBtn.transform.position=new Vector3(transform.position.x,transform.position.y, transform.position.z-0.4f);
        SoundBtn.transform.position=new Vector3(transform.position.x,transform.position.y, transform.position.z-0.5f);
        MusicBtn.transform.position=new Vector3(transform.position.x,transform.position.y, transform.position.z-0.6f);
        snd.active = false;
        msc.active = false;
        rt.active = false;
        hp.active = false;
    }
    public override void OnMouseDown()
    {
        base.OnMouseDown();
    }
    public override void OnMouseUp()
    {
        base.OnMouseUp();
        // The state flips before the animation starts. A click during an animation starts a second
        // coroutine, which also writes the positions every frame.
        menu_up = (!menu_up)?(true):(false);
        StartCoroutine(click ());
    }
    public virtual IEnumerator click ()
    {
        float i = 0;
        // With time 0 the rate is infinite, so i passes 1 on the first frame and the buttons snap
        // to their end positions.
        float rate = 1.0f/time;
        if(menu_up==true)
        {
            msc.active = true;
            snd.active = true;
            rt.active = true;
            hp.active = true;
            while (i<1.0f){
                i+= Time.deltaTime*rate;
                // The factor i+i reaches 1 at half the duration and Vector3.Lerp clamps it, so the
                // buttons arrive early and then rest. With time 0.5 at 60 fps, i grows by 1/30 per
                // frame, the buttons arrive after 15 frames and the loop ends after 30. The
                // targets are 0.7, 1.4, 2.1 and 2.8 above this button; Sound also moves in z from
                // -0.5 to -0.4, and Music from -0.6 to -0.5.
                helpBtn.transform.position=Vector3.Lerp(new Vector3(transform.position.x,transform.position.y, transform.position.z-0.2f),new Vector3(transform.position.x,transform.position.y+0.7f, transform.position.z-0.2f),i+i);
                rateBtn.transform.position=Vector3.Lerp(new Vector3(transform.position.x,transform.position.y, transform.position.z-0.4f),new Vector3(transform.position.x,transform.position.y+1.4f, transform.position.z-0.4f),i+i);
                SoundBtn.transform.position=Vector3.Lerp(new Vector3(transform.position.x,transform.position.y, transform.position.z-0.5f),new Vector3(transform.position.x,transform.position.y+2.1f, transform.position.z-0.4f),i+i);
                MusicBtn.transform.position=Vector3.Lerp(new Vector3(transform.position.x,transform.position.y, transform.position.z-0.6f),new Vector3(transform.position.x,transform.position.y+2.8f, transform.position.z-0.5f),i+i);
                yield return null;
            }
        }
        else if(menu_up==false){
			
            // Closing runs the same lerps in reverse but leaves the four scripts active.
            while (i<1.0f){
                i+= Time.deltaTime*rate;
                helpBtn.transform.position=Vector3.Lerp(new Vector3(transform.position.x,transform.position.y+0.7f, transform.position.z-0.2f),new Vector3(transform.position.x,transform.position.y, transform.position.z-0.2f),i+i);
                rateBtn.transform.position=Vector3.Lerp(new Vector3(transform.position.x,transform.position.y+1.4f, transform.position.z-0.4f),new Vector3(transform.position.x,transform.position.y, transform.position.z-0.4f),i+i);
                SoundBtn.transform.position=Vector3.Lerp(new Vector3(transform.position.x,transform.position.y+2.1f, transform.position.z-0.4f),new Vector3(transform.position.x,transform.position.y, transform.position.z-0.5f),i+i);
                MusicBtn.transform.position=Vector3.Lerp(new Vector3(transform.position.x,transform.position.y+2.8f, transform.position.z-0.5f),new Vector3(transform.position.x,transform.position.y, transform.position.z-0.6f),i+i);
                yield return null;
            }
        }
    }
}
