/// <summary>
/// Runs the base Store_button_click handling, then on release moves helpScreen to y -14 and sets
/// the swipe control's currentValue to 2. The material's _Blend is 1 while the button is pressed
/// and 0 after release.
/// </summary>
[System.Serializable]
public class BackHelpButton : Store_button_click
{
    public Help_SwipeControl curPos;

    public UnityEngine.Transform helpScreen;

    public BackHelpButton()
    {
    }

    public override void Start()
    {
        base.Start();
    }

    public override void OnMouseDown()
    {
        base.OnMouseDown();
        this.renderer.material.SetFloat("_Blend", 1);
    }

    public override void OnMouseUp()
    {
        UnityEngine.Vector3 helpPosition;
        base.OnMouseUp();
        this.renderer.material.SetFloat("_Blend", 0);
        helpPosition = this.helpScreen.transform.position;
        helpPosition.y = -14;
        this.helpScreen.transform.position = helpPosition;
        this.curPos.currentValue = 2;
    }
}
