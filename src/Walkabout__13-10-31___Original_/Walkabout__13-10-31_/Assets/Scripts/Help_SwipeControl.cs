/*
 * Turns horizontal mouse drags that start inside mouseRect into a paging value. While the button
 * is held, smoothValue follows the pointer as a fractional page index. On release, currentValue
 * snaps to a whole page from 0 to maxValue, either by a flick or, for a short tap, by one step
 * toward the clicked half. The matching entry in dots is then lit through its material's _Blend.
 * While nothing is held, Update eases smoothValue toward currentValue. partFactor keeps its
 * default of 5 until Setup runs.
 */
using Boo.Lang;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[System.Serializable]
public class Help_SwipeControl : MonoBehaviour
{
    public bool controlEnabled = true;
    public bool skipAutoSetup;
    public  bool allowInput  = true;
    public  bool clickEdgeToSwitch = true;
    public  float partWidth  = 320;
    private float partFactor  = 5f;
    public int startValue;
    public int currentValue;
    public  int maxValue;
    public Transform[] dots;
    public  Rect mouseRect;
    public  Rect leftEdgeRectForClickSwitch;
    public  Rect rightEdgeRectForClickSwitch;
    public  Matrix4x4 matrix = Matrix4x4.identity;
    private  bool touched;
    private  int[] fingerStartArea = new int[5];
    private  int mouseStartArea;
    public  float smoothValue;
    private  float smoothStartPos;
    private  float smoothDragOffset = 0.2f;
    private  float lastSmoothValue;
    /// <summary>
    /// Holds the five most recent smoothValue samples, newest at index 0. Their mean is the
    /// baseline for the release flick.
    /// </summary>
    private float[] prevSmoothValue = new float[5];
    private  float realtimeStamp;
    private  float xVelocity;
    public float maxSpeed = 20;

    private  Vector2 mStartPos;
    private  Vector3 pos;
    private  Vector2 tPos;
    public  bool debug;

    public IEnumerator Start()
    {
        // Dot 2 is lit while currentValue is still 0. Setup copies that 0 into smoothValue before
        // setting currentValue to 2, so the view then eases from page 0 to page 2.
        startValue = 2;
        currentValue = 0;
        dots[startValue].renderer.material.SetFloat("_Blend", 1);
        if (clickEdgeToSwitch && !allowInput)
        {
            Debug.LogWarning("You have enabled clickEdgeToSwitch, but it will not work because allowInput is disabled!", this);
        }
        // WaitForSeconds(0) defers the rest to a later frame, so a skipAutoSetup value set in the
        // meantime is honoured.
        yield return new WaitForSeconds(0);
        if (skipAutoSetup) { yield break; }
        Setup();
    }

    public  void Setup()
    {
        // Converts pixels to page units with the sign flipped. partWidth 320 gives -0.003125, and
        // Update subtracts it, so a 320 px drag to the right raises smoothValue by 1.
        partFactor = -1f/partWidth;
        smoothValue = UnityBuiltins.parseFloat(currentValue);
        currentValue = 2;
        startValue = 2;
        if (mouseRect != new Rect(0,0,0,0)) SetMouseRect(mouseRect);
        // A left rect left at all zeros counts as unset, so both halves are derived from
        // mouseRect.
        if (leftEdgeRectForClickSwitch == new Rect(0,0,0,0)) CalculateEdgeRectsFromMouseRect();
        // A zero matrix cannot be inverted in Update, so it falls back to identity.
        if (matrix == Matrix4x4.zero) matrix = Matrix4x4.identity.inverse;
    }

    public  void SetMouseRect(Rect  myRect) { mouseRect = myRect; }

    public  void CalculateEdgeRectsFromMouseRect() { CalculateEdgeRectsFromMouseRect(mouseRect); }

    /// <summary>
    /// Splits myRect into equal halves. For example, x 0 and width 640 give a left rect at x 0 and
    /// a right rect at x 320, each 320 wide.
    /// </summary>
    public  void CalculateEdgeRectsFromMouseRect(Rect myRect)
    {
        leftEdgeRectForClickSwitch.x = myRect.x;
        leftEdgeRectForClickSwitch.y = myRect.y;
        leftEdgeRectForClickSwitch.width = myRect.width*0.5f;
        leftEdgeRectForClickSwitch.height = myRect.height;
        rightEdgeRectForClickSwitch.x = myRect.x + myRect.width*0.5f;
        rightEdgeRectForClickSwitch.y = myRect.y;
        rightEdgeRectForClickSwitch.width = myRect.width*0.5f;
        rightEdgeRectForClickSwitch.height = myRect.height;
    }

    public  void SetEdgeRects(Rect leftRect, Rect rightRect)
    {
        leftEdgeRectForClickSwitch = leftRect;
        rightEdgeRectForClickSwitch = rightRect;
    }

    public  float GetAvgValue(float[] arr)
    {
        float val = 0;
        for (int i = 0; i < arr.Length; i++)
        {
            val += arr[i];
        }
        return val/arr.Length;
    }

    public  void FillArrayWithValue(float[] arr, float val)
    {
        for (int i = 0; i < arr.Length; i++)
        {
            arr[i] = val;
        }
    }
    public void   Update ()
    {
        if (controlEnabled)
        {
            touched = false;
        
            if (allowInput)
            {
                if (Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))
                {
                    // Flips y into GUI coordinates, with the origin at the top left, then undoes
                    // matrix so tPos can be compared with the rects.
                    pos     = new Vector3(Input.mousePosition.x, Screen.height-Input.mousePosition.y, 0);
                    tPos    = matrix.inverse.MultiplyPoint3x4(pos);
                    if (Input.GetMouseButtonDown(0))
                    {
                        if (mouseRect.Contains(tPos))
                        {
                            mouseStartArea = 1;
                        }
                    }
                    // Only presses that begin inside mouseRect are tracked. mouseStartArea stays 1
                    // until release, so the drag may leave the rect.
                    if (mouseStartArea == 1)
                    {
                        touched = true;
                        if(  Input.GetMouseButtonDown(0))
                        {
                            // Anchors the drag: smoothStartPos makes the next line reproduce the
                            // current smoothValue at the press point. Filling the history means
                            // the first flick starts with zero velocity.
                            mStartPos       = tPos;
                            smoothStartPos  = smoothValue+tPos.x*partFactor;
                            FillArrayWithValue(prevSmoothValue, smoothValue);
                        }
                        smoothValue = smoothStartPos-tPos.x*partFactor;
                        // Allows 0.12 of overscroll past the first and last pages.
                        if (smoothValue < -0.12f) { smoothValue =-0.12f; }
                        else if (smoothValue > maxValue+0.12f) { smoothValue = maxValue+0.12f; }
                        if (Input.GetMouseButtonUp(0))
                        {
                            // A move of at least 5 px (25 squared) counts as a swipe, and anything
                            // shorter counts as a tap.
                            if ((tPos-mStartPos).sqrMagnitude >= 25)
                            {
                                // Projects the flick as smoothValue plus its change since the
                                // history mean. With currentValue 2, smoothValue 2.4 and mean 2.2,
                                // the projection is 2.6, which differs by more than 0.2, so
                                // currentValue becomes 3 and xVelocity 0.2 seeds the easing.
                                if (currentValue-(smoothValue+(smoothValue-GetAvgValue(prevSmoothValue))) > smoothDragOffset || currentValue-(smoothValue+(smoothValue-GetAvgValue(prevSmoothValue))) < -smoothDragOffset)
                                {    
                                    currentValue = (int) Mathf.Round(smoothValue+(smoothValue-GetAvgValue(prevSmoothValue)));
                                    xVelocity = smoothValue-GetAvgValue(prevSmoothValue);
                                    if (currentValue > maxValue) { currentValue = maxValue; }
                                    else if (currentValue < 0) { currentValue = 0; }
                                }
                            }
                            else
                            {
                                // A tap on the left half goes back one page and a tap on the right
                                // half goes forward one, clamped to 0..maxValue.
                                if (clickEdgeToSwitch)
                                {
                                    if (leftEdgeRectForClickSwitch.Contains(tPos))
                                    {
                                        currentValue--;
                                        if (currentValue < 0) { currentValue = 0; }
                                    }
                                    else if (rightEdgeRectForClickSwitch.Contains(tPos))
                                    {
                                        currentValue++;
                                        if (currentValue > maxValue) { currentValue = maxValue; }
                                    }
                                }
                            }
                            for (int i = 0; i < dots.Length; i++)
                            {
                                if (i == currentValue) dots[i].renderer.material.SetFloat("_Blend", 1);
                                else dots[i].renderer.material.SetFloat("_Blend", 0);
                            }
                            mouseStartArea = 0;
                        }
                        // Shifts the history by one slot and records this frame's value, on every
                        // held frame including the release frame.
                        for (int i = prevSmoothValue.Length - 1; i > 0; i--)
                        {
                            prevSmoothValue[i] = prevSmoothValue[i-1];
                        }
                        prevSmoothValue[0] = smoothValue;
                    }
                }
            }
            if (!touched)
            {
                // Uses the real time between frames, so easing continues when timeScale is 0.
                // smoothTime is 0.3 s and speed is capped at maxSpeed.
                smoothValue =   Mathf.SmoothDamp(smoothValue, UnityBuiltins.parseFloat(currentValue), ref xVelocity, 0.3f, maxSpeed, Time.realtimeSinceStartup-realtimeStamp);
            }
            realtimeStamp = Time.realtimeSinceStartup;
        }
    }

    public  void OnGUI () 
    {
        if (debug)
        {
            if (Input.touchCount > 0)
            {
                // Places the readout 15 px right of and 60 px above the first touch, with y
                // flipped into GUI space.
                GUI.Label(   new Rect(Input.GetTouch(0).position.x+15f, Screen.height-Input.GetTouch(0).position.y-60, 200f, 100f), "pos : " + pos + "\ntPos: " + tPos);
            }
        // Draws mouseRect through the same matrix that Update inverts, which shows the active
        // swipe area.
        GUI.matrix = matrix;
        GUI.Box(mouseRect, GUIContent.none);
        
        }
    }
}
