/*
 * Turns horizontal mouse drags over mouseRect into a paged level selector: smoothValue follows the
 * pointer continuously, while currentValue holds the integer page from 0 to maxValue. Update maps
 * the mouse into the rect's space through matrix and moves smoothValue during a drag. On release
 * it either steps one page from an edge click or snaps to the page the drag's momentum points at,
 * then lights the matching dot. When nothing is touched, smoothValue eases toward currentValue.
 * Each page change calls CurrentLevelDetails, which reads that level's saved progress from
 * PlayerPrefs and updates texts, blends and lock state.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SwipeControl : MonoBehaviour {
	public bool controlEnabled = true;
	public bool skipAutoSetup;
	public bool allowInput = true;
	public bool clickEdgeToSwitch = true;
    public float partWidth = 320;
    /// <summary>
    /// Converts drag distance into pages; Setup replaces this default with 1/partWidth, so with 320
    /// a drag of 320 units moves one page.
    /// </summary>
    private float partFactor = 5;

    public int startValue;
    public int currentValue;
    public int maxValue;
    public Transform[] dots;

    public Rect mouseRect;
    public Rect leftEdgeRectForClickSwitch;
    public Rect rightEdgeRectForClickSwitch;

    public bool dragging;

    public GameObject levelAnim;
    public GameObject rightBarAnim;

    public GameObject level;
    public GameObject score;

    public bool hideGUI;

    public Matrix4x4 matrix = Matrix4x4.identity;

    bool touched;
    int[] fingerStartArea = new int[5];
    int mouseStartArea;
    public float smoothValue;
    float smoothStartPos;
    /// <summary>
    /// Minimum gap, in pages, between the projected drag end and currentValue that makes a release
    /// change the page.
    /// </summary>
    float smoothDragOffset = 0.2f;
    float lastSmoothValue;
    /// <summary>
    /// History of the last five smoothValue samples, newest at index 0; their average gives the
    /// drag's recent momentum.
    /// </summary>
    float[] prevSmoothValue = new float[5];
    /// <summary>
    /// Realtime of the previous Update, used as SmoothDamp's delta so easing follows real time
    /// rather than scaled game time.
    /// </summary>
    float realtimeStamp;
    float xVelocity;
    public float maxSpeed = 20;
    Vector2 mStartPos;
    Vector3 pos;
    Vector2 tPos;

    public bool debug;

    public Transform levelIndicator;

    public TextMesh stageScoreIndicator;

    public int levelNo;
    public int stageTotal;

    public TextMesh levelText0, levelText1;

    public Transform[] levelClearMemo;

    internal string prevLevel;

    public Transform[] levelTextures;
    public Transform[] holdingRingTexture;

    public bool levelUnlocked = false;

    IEnumerator Start() {


        // Uses the inspector's currentValue before the reset below; the next page is loaded first
        // so the current page's values are the ones left in the shared fields.
        CurrentLevelDetails(currentValue + 1);
        CurrentLevelDetails(currentValue);
        startValue = 0;
        currentValue = 0;

        // Lights the first dot, so dots needs at least one entry.
        dots[startValue].renderer.material.SetFloat("_Blend", 1);
        if (clickEdgeToSwitch && !allowInput) Debug.LogWarning("You have enabled clickEdgeToSwitch, but it will not work because allowInput is disabled!", this);

        yield return new WaitForSeconds(0);
        // Setup runs only after the yield, so input handled before then still uses the default
        // partFactor.
        if(!skipAutoSetup) Setup();
    }

    public virtual void Setup() {

        partFactor = 1f/partWidth;

        // On the automatic path Start has already zeroed currentValue, so smoothValue starts at 0.
        smoothValue = float.Parse(currentValue.ToString());
        currentValue = 0;
        startValue = 0;

        if (mouseRect != new Rect(0, 0, 0, 0)) SetMouseRect(mouseRect);
        // Edge rects are derived only while the left one is still all zero, which lets values set
        // earlier through SetEdgeRects survive.
        if (leftEdgeRectForClickSwitch == new Rect(0, 0, 0, 0)) CalculateEdgeRectsFromMouseRect();
        // A zero matrix would collapse every point, so it is replaced with identity (the inverse
        // of identity is identity).
        if (matrix == Matrix4x4.zero) matrix = Matrix4x4.identity.inverse;

    }

    public virtual void SetMouseRect(Rect myRect) {
        mouseRect = myRect;
    }

    public virtual void CalculateEdgeRectsFromMouseRect() {
        CalculateEdgeRectsFromMouseRect(mouseRect);
    }

    /// <summary>
    /// Splits the rect into left and right halves; a rect of (0, 0, 320, 480) gives left (0, 0,
    /// 160, 480) and right (160, 0, 160, 480).
    /// </summary>
    public virtual void CalculateEdgeRectsFromMouseRect(Rect myRect) {
        leftEdgeRectForClickSwitch.x = myRect.x;
        leftEdgeRectForClickSwitch.y = myRect.y;
        leftEdgeRectForClickSwitch.width = myRect.width * 0.5f;
        leftEdgeRectForClickSwitch.height = myRect.height;

        rightEdgeRectForClickSwitch.x = myRect.x + myRect.width * 0.5f;
        rightEdgeRectForClickSwitch.y = myRect.y;
        rightEdgeRectForClickSwitch.width = myRect.width * 0.5f;
        rightEdgeRectForClickSwitch.height = myRect.height;
    }

    public virtual void SetEdgeRects(Rect leftRect, Rect rightRect) {
        leftEdgeRectForClickSwitch = leftRect;
        rightEdgeRectForClickSwitch = rightRect;
    }

    /// <summary>
    /// Plain mean of the array; an empty array would give 0/0, which is NaN.
    /// </summary>
    public virtual float GetAvgValue(float[] arr) {
        float r = 0;

        for (int i = 0; i < arr.Length; i++) r += arr[i];

        return r / arr.Length;
    }

    public virtual void FillArrayWithValue(float[] arr, float val) {
        for (int i = 0; i < arr.Length; i++) arr[i] = val;
    }

	public virtual void Update () {
        // Page 9 hides the level and score renderers; on every other page they are re-enabled each
        // frame.
        if (currentValue == 9)
        {
            HideGUI();
        }
        else { level.gameObject.renderer.enabled = true; score.gameObject.renderer.enabled = true; }

        if (controlEnabled) {	// if controlling
			touched = false;
			if (allowInput) {	// if controlling by player
				if (Input.GetMouseButton(0) || Input.GetMouseButtonUp(0)) {
					// Flips y so the origin is top-left, as GUI coordinates expect, then maps the
					// point through the inverse matrix into mouseRect's space.
					pos = new Vector3(Input.mousePosition.x, Screen.height-Input.mousePosition.y, 0);
					tPos = matrix.inverse.MultiplyPoint3x4(pos);
					// A drag starts only from a press inside mouseRect; mouseStartArea then stays
					// 1 until release, even if the pointer leaves the rect.
					if (Input.GetMouseButtonDown(0) && mouseRect.Contains(tPos)) mouseStartArea = 1;
					if (mouseStartArea == 1) {
						touched = true;
						if (Input.GetMouseButtonDown(0)) {
							mStartPos = tPos;
							// Chosen so smoothValue does not jump on the press frame: with
							// partWidth 320, a press at x 400 and smoothValue 2 gives 3.25, and
							// dragging left to x 80 then yields 3.25 - 0.25 = 3.
							smoothStartPos = smoothValue + tPos.x * partFactor;
							// Seeds the history with the current value so the momentum starts at
							// zero.
							FillArrayWithValue(prevSmoothValue, smoothValue);
						}
						smoothValue = smoothStartPos - tPos.x * partFactor;

						// Overscroll is limited to 0.12 page beyond either end.
						if (smoothValue < -0.12f) { smoothValue = -0.12f; print("dragging1");}
						if (smoothValue > maxValue + 0.12f) {smoothValue = maxValue + 0.12f; print("dragging2");}
                        dragging = true;

						if (Input.GetMouseButtonUp(0)) {
							// A release within 5 units of the press (squared distance under 25)
							// counts as a click, not a drag.
							if ((tPos - mStartPos).sqrMagnitude < 25) {
								if (clickEdgeToSwitch) {
									if (leftEdgeRectForClickSwitch.Contains(tPos)) {
										currentValue -= 1;
										if (currentValue < 0) { currentValue = 0; }
									}
									else if (rightEdgeRectForClickSwitch.Contains(tPos)) {
										currentValue += 1;
										if (currentValue > maxValue) {currentValue = maxValue; }
									}
								}
							}
							else if (currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) > smoothDragOffset || currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) < -smoothDragOffset) {
								currentValue = (int)Mathf.Round(smoothValue + (smoothValue - GetAvgValue(prevSmoothValue)));
							    // That same momentum seeds SmoothDamp's velocity, so the easing
							    // that follows continues the fling.
							    xVelocity = smoothValue - GetAvgValue(prevSmoothValue);
								if (currentValue > maxValue) {currentValue = maxValue; }
								else if (currentValue < 0) { currentValue = 0; }
                            }

                            for (int i = 0; i < dots.Length; i++)
                                if (i == currentValue)
                                {
                                    dots[i].renderer.material.SetFloat("_Blend", 1);
                                }
                                else { dots[i].renderer.material.SetFloat("_Blend", 0); }

							mouseStartArea = 0;
						}

						// Shifts the history one slot toward the end and puts the newest sample at
						// index 0.
						for (int i = prevSmoothValue.Length - 1; i > 0; i--) prevSmoothValue[i] = prevSmoothValue[i - 1];
						prevSmoothValue[0] = smoothValue;
					}
				}
			}

		// While not dragging, eases toward currentValue with a smooth time of 0.3 s, capped at
		// maxSpeed.
		if (!touched) smoothValue = Mathf.SmoothDamp(smoothValue, float.Parse(currentValue.ToString()), ref xVelocity, 0.3f, maxSpeed, Time.realtimeSinceStartup - realtimeStamp);
			// The timestamp is refreshed during drags too, so the first easing frame after a
			// release gets a one-frame delta.
			realtimeStamp = Time.realtimeSinceStartup;
		}

        // oldCurrValue starts at 0, so a selector that starts on page 0 is not refreshed here at
        // startup; the calls in Start cover the first display.
        if (currentValue != oldCurrValue)
        {
            oldCurrValue = currentValue;
            // Next page first, then the current one, so the shared fields such as levelNo,
            // stageTotal and levelUnlocked end with the current page's values.
            CurrentLevelDetails(currentValue + 1);
            CurrentLevelDetails(currentValue);
        }
	}
    internal int oldCurrValue;
    public virtual void OnGUI() {
		if (debug) {
			if (Input.touchCount > 0) GUI.Label(new Rect(Input.GetTouch(0).position.x+15, Screen.height-Input.GetTouch(0).position.y-60, 200, 100), "pos : " + pos + "\ntPos: " + tPos);
			GUI.matrix = matrix;
			GUI.Box(mouseRect, GUIContent.none);
		}
	}

    /// <summary>
    /// A curLvl outside 0 to 9 matches no case, and levelNo and stageTotal keep whatever the
    /// previous call set.
    /// </summary>
    public virtual void CurrentLevelDetails(int curLvl)
    {
        dragging = false;

        switch (curLvl)
        {
            case 0:
                levelNo = PlayerPrefs.GetInt("austrelian_outback");
                stageTotal = PlayerPrefs.GetInt("austrelian_outback_score");
                break;
            case 1:
                levelNo = PlayerPrefs.GetInt("great_barrier_reef");
                stageTotal = PlayerPrefs.GetInt("great_barrier_reef_score");
                prevLevel = "Austrelian Outback";
                break;
            case 2:
                levelNo = PlayerPrefs.GetInt("sydney");
                stageTotal = PlayerPrefs.GetInt("sydney_score");
                prevLevel = "Barrier Reef";
                break;
            case 3:
                levelNo = PlayerPrefs.GetInt("maui");
                stageTotal = PlayerPrefs.GetInt("maui_score");
                prevLevel = "Sydney";
                break;
            case 4:
                levelNo = PlayerPrefs.GetInt("honolulu");
                stageTotal = PlayerPrefs.GetInt("honolulu_score");
                prevLevel = "Maui";
                break;
            case 5:
                levelNo = PlayerPrefs.GetInt("mauna_kea");
                stageTotal = PlayerPrefs.GetInt("mauna_kea_score");
                prevLevel = "Honolulu";
                break;
            case 6:
                levelNo = PlayerPrefs.GetInt("amazon_jungle");
                stageTotal = PlayerPrefs.GetInt("amazon_jungle_score");
                prevLevel = "Mauna Kea";
                break;
            case 7:
                levelNo = PlayerPrefs.GetInt("amazon_river");
                stageTotal = PlayerPrefs.GetInt("amazon_river_score");
                prevLevel = "Amazon Jungle";
                break;
            case 8:
                levelNo = PlayerPrefs.GetInt("inca_temple");
                stageTotal = PlayerPrefs.GetInt("inca_temple_score");
                prevLevel = "Amazon River";
                break;
            case 9:
                levelNo = 0;
                stageTotal = 0;
                prevLevel = " ";
                break;
        }

        // A positive saved count on a page below maxValue shows the count followed by "/6" and the
        // stored score, hides the clear memo, sets the blends to 0 and marks the level unlocked.
        if (levelNo > 0 && curLvl < maxValue)
        {
            levelIndicator.renderer.material.SetFloat("_Blend", 0);
            levelText0.text = "" + levelNo;

            levelText1.text = "/6";
            levelClearMemo[curLvl].active = false;
            stageScoreIndicator.text = "" + stageTotal;
            levelTextures[curLvl].renderer.material.SetFloat("_Blend", 0);
            holdingRingTexture[curLvl].renderer.material.SetFloat("_Blend", 0);
            levelUnlocked = true;
        }
        else if (levelNo <= 0 && curLvl < maxValue)
        {
            levelText0.text = " ";
            levelText1.text = " ";
            stageScoreIndicator.text = "0";
            levelClearMemo[curLvl].active = true;


            levelIndicator.renderer.material.SetFloat("_Blend", 1);
            levelTextures[curLvl].renderer.material.SetFloat("_Blend", 1);
            holdingRingTexture[curLvl].renderer.material.SetFloat("_Blend", 1);
            levelUnlocked = false;
        }
        else
        {
            print(" on last Lvl " + curLvl);
            levelText0.text = " ";
            levelText1.text = " ";
            stageScoreIndicator.text = " ";
            levelClearMemo[curLvl-1].active = false;

            Vector3 vecLevel = levelAnim.transform.localPosition;
            vecLevel.x = 40;
            levelAnim.transform.localPosition = vecLevel;

            Vector3 vecRightBarAnim = rightBarAnim.transform.localPosition;
            vecRightBarAnim.x = 12;
            rightBarAnim.transform.localPosition = vecRightBarAnim;


        }
      
    }

    public virtual void HideGUI()
    {
        level.gameObject.renderer.enabled = false;
        score.gameObject.renderer.enabled = false;
    }
    public virtual void Main() {}
	
}
