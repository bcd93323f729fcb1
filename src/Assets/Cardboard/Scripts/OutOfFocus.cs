/*
 * Pauses the game when the app loses focus and resumes it on a Cardboard trigger, changing
 * timeScale, the paused object and the "paused" preference together.
 */
using UnityEngine;

public class cardboardGameOutOfFocus : MonoBehaviour
{
    public GameObject paused;
    public bool pauseBool;

    void  Start ()
    {
        pauseBool = false;
        PlayerPrefs.SetInt("paused", 0);
        paused.SetActive(false);
    }

	void  Update ()
    {
        if(Cardboard.SDK.CardboardTriggered == true)
        {
            Unpause();
        }
    }

    void  OnApplicationFocus ( bool  focusStatus  ){
        if(pauseBool == true){
            return;
        }
        if(focusStatus == true){
            return;
        }
        PlayerPrefs.SetInt("paused", 1);
        pauseBool = true;
        // A zero timeScale stops FixedUpdate and time-scaled motion until Unpause sets it back to
        // 1.
        Time.timeScale = 0;
        paused.SetActive(true);
    }

    void  Unpause (){
        print("yo");
        if(pauseBool == false){
            return;
        }
        pauseBool = false;
        Time.timeScale = 1;
        paused.SetActive(false);
        PlayerPrefs.SetInt("paused", 0);
    }

}
