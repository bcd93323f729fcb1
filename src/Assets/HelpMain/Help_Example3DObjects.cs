using UnityEngine;

[System.Serializable]
public class Help_Example3DObjects : MonoBehaviour {

	// Use this for initialization
	public Help_SwipeControl swipeCtrl;
	public Transform[] obj = new Transform[0];
	public float minXPos;
	public float maxXPos = -115;
	private float xDist;
	private float xDistFactor;
	private float swipeSmoothFactor = 2.0f;
	private float rememberYPos;
	
	public Help_Example3DObjects() { 
		}
	
	public virtual void Start () 
	{
		
		// With the defaults (min 0, max -115), xDist is -115, so objects are spaced toward
		// negative x.
		xDist = maxXPos - minXPos;
		xDistFactor = 1.0f / xDist;
		// setup swipe control
		if (!swipeCtrl)
			swipeCtrl = (Help_SwipeControl)gameObject.AddComponent (typeof (Help_SwipeControl));
		// The settings below must be assigned before Setup() is called.
		swipeCtrl.skipAutoSetup = false;
		swipeCtrl.clickEdgeToSwitch = false;
		// set this area for finger and mouse handling
		swipeCtrl.SetMouseRect (new Rect (0, 0, Screen.width, Screen.height));
		// set allowed value range
		swipeCtrl.maxValue = obj.Length - 1;
		// set starting value
		swipeCtrl.currentValue = swipeCtrl.maxValue;
		// set default value
		swipeCtrl.startValue = Mathf.RoundToInt (swipeCtrl.maxValue * 0.5f);
		// set value to pixel distance
		swipeCtrl.partWidth = Screen.width / swipeCtrl.maxValue;
		// important! this makes the control run with your settings!
		swipeCtrl.Setup ();

		// setup smooth factors
		swipeSmoothFactor = 1.0f / swipeCtrl.maxValue;
		// obj needs at least two entries: obj[0] is read here, and the spacing divides by
		// maxValue.
		rememberYPos = obj[0].position.y;
	}
	
	// Update is called once per frame
	public virtual void Update () {

		for (int i = 0; i < obj.Length; i++)
		{
			Vector3 pos = obj[i].position;
			// With 5 objects, maxValue is 4, the factor is 0.25 and the step is -28.75. When
			// smoothValue equals i, object i sits exactly at minXPos.
			pos.x = minXPos + i * (xDist * swipeSmoothFactor) - swipeCtrl.smoothValue * swipeSmoothFactor * xDist;
			obj[i].position = pos;
		}
	}
}
