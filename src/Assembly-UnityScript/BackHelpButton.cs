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
        UnityEngine.Vector3 vs18;
        base.OnMouseUp();
        this.renderer.material.SetFloat("_Blend", (float)0);
        vs18 = this.helpScreen.transform.position;
        float vs20;
        vs18.y = vs20 = -14;
        UnityEngine.Vector3 vs22;
        this.helpScreen.transform.position = vs22 = vs18;
        this.curPos.currentValue = 2;
    }
}
