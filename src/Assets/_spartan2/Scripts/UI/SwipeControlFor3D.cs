/*
 * Same drag-to-value logic as the paged swipe selector, except that a drag starts only when a
 * press ray from the main camera hits targetObject within 200 units. The value runs from 0 to
 * maxValue and starts at 5000. A release close to the press does nothing; otherwise the
 * momentum-projected smoothValue sets currentValue, and smoothValue eases toward it while
 * untouched. The shown code only computes smoothValue and currentValue and moves no object.
 */
using UnityEngine;
using System.Collections;

public class SwipeControlFor3D : MonoBehaviour {
	public bool controlEnabled = true;
	public bool skipAutoSetup;
	public bool allowInput = true;

	public float partWidth = 150;
    /// <summary>
    /// Stays 1 until Setup sets 1/partWidth; with 150, a drag of 150 units changes the value by
    /// one.
    /// </summary>
    private float partFactor = 1;

    public int startValue = 5000;
    public int currentValue = 5000;
    public int maxValue = 10000;
	public Transform targetObject;

	public Matrix4x4 matrix = Matrix4x4.identity;

	bool touched;
	public int[] fingerStartArea = new int[5];
	int mouseStartArea;
	public float smoothValue;
	float smoothStartPos;
	float smoothDragOffset = 0.2f;
	float lastSmoothValue;
	float[] prevSmoothValue = new float[5];
	float realtimeStamp;
	float xVelocity;
	public float maxSpeed = 20.0f;
	Vector2 mStartPos;
	Vector3 pos;
	Vector2 tPos;

	public bool debug;

	IEnumerator Start () {
		// Setup waits 0.2 s, so drags in that window use partFactor 1 and the field defaults.
		yield return new WaitForSeconds(0.2f);
		if(!skipAutoSetup) Setup();
	}

	public virtual void Setup() {
		partFactor = 1f/partWidth;
		
		// Both the continuous and the integer value begin at startValue.
		smoothValue = float.Parse(startValue.ToString());
		currentValue = startValue;
		if (matrix == Matrix4x4.zero) matrix = Matrix4x4.identity.inverse;
	}

	public virtual float GetAvgValue(float[] arr) {
		float r = 0;
		
		for (int i = 0; i < arr.Length; i++) r += arr[i];
		
		return r / arr.Length;
	}
	
	public virtual void FillArrayWithValue(float[] arr, float val) {
		for (int i = 0; i < arr.Length; i++) arr[i] = val;
	}
	
	public virtual void Update () {
		if (controlEnabled) {
			touched = false;
			if (allowInput) {
				if (Input.GetMouseButton(0) || Input.GetMouseButtonUp(0)) {
					pos = new Vector3(Input.mousePosition.x, Screen.height-Input.mousePosition.y, 0);
					tPos = matrix.inverse.MultiplyPoint3x4(pos);
					
					if (Input.GetMouseButtonDown(0)) {
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit = new RaycastHit();
						// Only the first collider along the ray counts, so a collider in front of
						// targetObject blocks the drag.
						if(Physics.Raycast (ray, out hit, 200)){
							if(hit.transform == targetObject) {
								mouseStartArea = 1;
							}
						}
					}
					
					if (mouseStartArea == 1) {
						touched = true;
						if (Input.GetMouseButtonDown(0)) {
							mStartPos = tPos;
							// Keeps smoothValue unchanged on the press frame; moving left by
							// partWidth then raises it by one.
							smoothStartPos = smoothValue + tPos.x * partFactor;
							FillArrayWithValue(prevSmoothValue, smoothValue);
						}
						smoothValue = smoothStartPos - tPos.x * partFactor;
						
						if (smoothValue < -0.12f) smoothValue = -0.12f;
						if (smoothValue > maxValue + 0.12f) smoothValue = maxValue + 0.12f;
						
						if (Input.GetMouseButtonUp(0)) {
							// A release within 5 units leaves currentValue as it is; the block
							// below still ends the drag.
							if ((tPos - mStartPos).sqrMagnitude < 25) {
								
							}
							else if (currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) > smoothDragOffset || currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) < -smoothDragOffset) {
								currentValue = (int)Mathf.Round(smoothValue + (smoothValue - GetAvgValue(prevSmoothValue)));
								xVelocity = smoothValue - GetAvgValue(prevSmoothValue);
								if (currentValue > maxValue) currentValue = maxValue; else if (currentValue < 0) currentValue = 0;
							}
							
							mouseStartArea = 0;
						}
						
						// Shifts the five-sample history so index 0 holds the newest smoothValue
						// for the momentum average.
						for (int i = prevSmoothValue.Length - 1; i > 0; i--) {
							prevSmoothValue[i] = prevSmoothValue[i - 1];
						}
						prevSmoothValue[0] = smoothValue;
					}
				}
			}
			// When untouched, eases toward currentValue over a 0.3 s smooth time, using the real
			// time elapsed since the last frame.
			if (!touched)
				smoothValue = Mathf.SmoothDamp(smoothValue, float.Parse(currentValue.ToString()), ref xVelocity, 0.3f, maxSpeed, Time.realtimeSinceStartup - realtimeStamp);
			realtimeStamp = Time.realtimeSinceStartup;
		}
	}	
	
	public virtual void OnGUI() {
		if (debug) {
			if (Input.touchCount > 0) GUI.Label(new Rect(Input.GetTouch(0).position.x+15, Screen.height-Input.GetTouch(0).position.y-60, 200, 100), "pos : " + pos + "\ntPos: " + tPos);
		}
    }
	
	public virtual void Main() {}
}
