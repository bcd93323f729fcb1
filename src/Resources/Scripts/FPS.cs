/*
 * Shows the average frame rate in the attached GUIText, refreshed every updateInterval seconds;
 * the object persists across scene loads, and the script disables itself when no GUIText is
 * attached.
 */
using UnityEngine;

[System.Serializable]
public class FPS : MonoBehaviour {
    public float updateInterval = 0.5f;
    private float accum;
    private int frames;
    private float timeleft;
    void  Awake ()
    {
        DontDestroyOnLoad (gameObject);
    }
    void  Start ()
    {
        if( !GetComponent<GUIText>() )
        {
            print( "FramesPerSecond needs a GUIText component!" );
            enabled = false;
            return;
        }
        timeleft = updateInterval;	
    }
    void  Update ()
    {
        timeleft -= Time.deltaTime;
        // Sums per-frame rates. At a steady 60 fps, a 0.5 s interval gives about 30 frames of 60
        // each, so 1800/30 displays 60.00.
        accum += Time.timeScale/Time.deltaTime;
        ++frames;
		
        if( timeleft <= 0.0 )
        {
            GetComponent<GUIText>().text = "" + (accum/frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }
}
