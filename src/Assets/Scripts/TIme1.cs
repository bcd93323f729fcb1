/*
 * Shows a two-digit countdown on two 3D objects by swapping their main texture. Start sets the
 * tens object to texture startSec and waits waitTime seconds; then FixedUpdate recomputes both
 * digits on each physics step.
 */
using UnityEngine;
using System.Collections;

public class Time1 : MonoBehaviour
{
    public float timeRemaining;
    public float totalTime = 11f;
    public Texture[] numberTextures;
    public int second0;
    public int second1;
    public int waitTime;
    public bool startTimer;
    public int startSec = 6; //For initial texture
    public Transform sec0;
    public Transform sec1;



    IEnumerator Start()
    {
        sec1.renderer.material.SetTexture("_MainTex", numberTextures[startSec]);
        yield return new WaitForSeconds(waitTime);
        startTimer = true;
    }

    void FixedUpdate()
    {
        if (startTimer == true)
        {
            timeRemaining = Mathf.RoundToInt(totalTime - Time.timeSinceLevelLoad + waitTime);
            // second0 is the units digit and second1 the tens digit. Negative values after time
            // runs out are clamped so both indices stay at 0 or above.
            second0 = (int)(timeRemaining % 10);
            second1 = (int)(timeRemaining / 10);
            if (second1 <= 0)
            {
                second1 = 0;
            }
            if (second0 < 0)
            {
                second0 = 0;
            }
            sec0.renderer.material.SetTexture("_MainTex", numberTextures[second0]);
            sec1.renderer.material.SetTexture("_MainTex", numberTextures[second1]);
        }
    }
}
