/*
 * Draws a two-digit countdown from textures with the legacy GUI. After waitTime seconds the timer
 * starts, FixedUpdate works out the digits from level time, and OnGUI draws the tens digit 14
 * pixels left of the units digit. Before the start it shows a fixed pair of textures.
 */
using System;
using UnityEngine;
using System.Collections;

public class Time0 : MonoBehaviour
{
    public float timeRemaining;
    public float totalTime = 11f;
    public Texture2D[] numberTextures;
    public float x;
    public float y;
    public float wid;
    public int sec;
    public int min;
    public int waitTime;
    public bool startTimer;
    public int charWidth = 20;
    public int charHeight = 20;


    IEnumerator Start()
    {
        yield return new WaitForSeconds(waitTime);
        startTimer = true;
    }

    void FixedUpdate()
    {
        if (startTimer == true)
        {
            //Convert Time.timeSinceLevelLoad to round number
            timeRemaining = Mathf.RoundToInt(totalTime - Time.timeSinceLevelLoad + waitTime);
            // Adding waitTime cancels the delay before the start: with totalTime 11 and waitTime
            // 3, 5 s after load gives 9, so tens 0 and units 9.
            sec = (int)(timeRemaining % 10);
            min = (int)(timeRemaining / 10);
            if (min <= 0)
            {
                min = 0;
            }     
            // Once time runs out the remainder goes negative (-3 % 10 is -3), so units are clamped
            // to 0 to stay a valid texture index.
            if (sec < 0)
            {
                sec = 0;
            }

        }
    }

    //Determine behavior of Number Textures
    void OnGUI()
    {
        if (startTimer == false)
        {
            GUI.DrawTexture(new Rect(x - 14, y, charWidth, charHeight), numberTextures[6], ScaleMode.ScaleToFit, true, wid); //Min
            GUI.DrawTexture(new Rect(x, y, charWidth, charHeight), numberTextures[0], ScaleMode.ScaleToFit, true, wid); //Sec

        }
        else if (startTimer == true)
        {
            GUI.DrawTexture(new Rect(x - 14, y, charWidth, charHeight), numberTextures[min], ScaleMode.ScaleToFit, true, wid); //Min
            GUI.DrawTexture(new Rect(x, y, charWidth, charHeight), numberTextures[sec], ScaleMode.ScaleToFit, true, wid); //Sec
        }
    }
}
