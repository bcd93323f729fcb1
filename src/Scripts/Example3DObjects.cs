/// <summary>
/// Slides a row of transforms along the x axis from a SwipeControl so that swiping scrolls through
/// them. Start sets up the swipe control with one step per object and caches the spacing factors.
/// Update then places every object each frame from swipeCtrl.smoothValue and copies the control's
/// current value into curlvl.
/// </summary>
[System.Serializable]
public class Example3DObjects : UnityEngine.MonoBehaviour
{
    public SwipeControl swipeCtrl;
    public UnityEngine.Transform[] obj = new UnityEngine.Transform[0];
    public float minXPos;
    public float maxXPos = -115;
    private float xDist;
    private float xDistFactor;
    private float swipeSmoothFactor = 2;
    private float rememberYPos;
    public bool levelUnlocked;
    public int curlvl;
    public string nextLevel;
    internal int count;
    public virtual void Start()
    {
        xDist = maxXPos-minXPos;
        xDistFactor = 1 / xDist;
        if ((!(swipeCtrl)))
            swipeCtrl = (SwipeControl)gameObject.AddComponent(typeof(SwipeControl));
        swipeCtrl.skipAutoSetup = false;
        swipeCtrl.clickEdgeToSwitch = false;
        swipeCtrl.SetMouseRect(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height));
        swipeCtrl.maxValue = obj.Length - 1;
        swipeCtrl.currentValue = swipeCtrl.maxValue;
        // maxValue is the last index, so with 5 objects values run from 0 to 4 and startValue is
        // RoundToInt(2) = 2.
        swipeCtrl.startValue = UnityEngine.Mathf.RoundToInt(swipeCtrl.maxValue*0.5f);
        swipeCtrl.partWidth = UnityEngine.Screen.width / swipeCtrl.maxValue;
        swipeCtrl.Setup();
        // The spacing between objects is xDist / maxValue. With 5 objects and the default xDist of
        // -115, each step is -28.75.
        swipeSmoothFactor = 1f / swipeCtrl.maxValue;
        rememberYPos = obj[0].position.y;
    }

    public virtual void Update()
    {
        for (int index = 0; index < obj.Length; index++)
        {
            UnityEngine.Vector3 position = obj[index].position;
            // The x position is minXPos + (index - smoothValue) * step, so the object whose index
            // equals smoothValue sits at minXPos.
            position.x = minXPos + (index)*(xDist*swipeSmoothFactor) - swipeCtrl.smoothValue*swipeSmoothFactor*xDist;
            obj[index].position = position;
            curlvl = swipeCtrl.currentValue;
            if (UnityEngine.Input.GetMouseButtonUp(0) && count == 0) count++;
        }
    }

    public virtual void Main()
    {
    }
}
