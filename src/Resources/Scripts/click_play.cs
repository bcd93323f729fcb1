/*
 * Handles a menu button whose stageToPlay decides what a release does. It can redirect to the
 * tutorial on first use, do nothing for abort, or open an external page for cardboard_promotion.
 * Otherwise it slides the screen up and then loads that scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class click_play : MonoBehaviour {
    public string stageToPlay = "select_stage_ori";
    public GameObject target;
    void  Start ()
    {
    }
	
    void  Update ()
    {
        if(Input.GetKey (KeyCode.Escape))
        {
        }
    }
    void  OnMouseDown ()
    {
   
    }

    public virtual IEnumerator OnMouseUp()
    {
        // Runs only while the cbFirstTime preference is unset and the target is Temp_Level_Select;
        // setting the preference here makes later visits skip the tutorial.
        if(PlayerPrefs.GetString("cbFirstTime")==string.Empty && stageToPlay=="Temp_Level_Select")
        {
            print("First Time: BRISABEX");
            PlayerPrefs.SetString("cbFirstTime","USED");
            Application.LoadLevel("CardboardTutorial");
            yield break;
        }
    
        if(stageToPlay=="abort"){
            yield break;
        }
        if(stageToPlay=="cardboard_promotion")
        {
            Application.OpenURL("http://www.knoxlabs.com/embed/?ref=YOUR_REFERRAL_ID");
            yield break;
        }
        Apsalar.SendEvent("Clicked on Play");
        renderer.material.SetFloat("_Blend", 0.0f);
        GameObject allObj = GameObject.Find("Screen Objects Holder");
        // i grows by deltaTime, so the loop lasts about one second. Because y adds i every frame,
        // at 60 fps the holder rises by about 0+1/60+...+59/60, roughly 29.5 units, and it speeds
        // up as it goes.
        for(float i=0; i < 1;i+= (1*Time.deltaTime))
        {
            Vector3 holderPosition = allObj.transform.position;
            holderPosition.y = (allObj.transform.position.y+i);
            allObj.transform.position = holderPosition;
            yield return null ;
        }
        Application.LoadLevel(stageToPlay);
    }
}
