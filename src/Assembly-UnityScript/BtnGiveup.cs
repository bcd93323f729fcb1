/// <summary>
/// Shows btnGiveup on release or on any frame in which Escape is held. _Blend is 1 while pressed
/// and 0 after release. It does not call the Store_button_click base handlers.
/// </summary>
[System.Serializable]
public class BtnGiveup : Store_button_click
{
    public UnityEngine.GameObject btnGiveup;

    public BtnGiveup()
    {
    }

    public override void Start()
    {
    }

    public override void Update()
    {
        if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape)) this.OnMouseUp();
    }

    public override void OnMouseDown()
    {
        this.renderer.material.SetFloat("_Blend", 1);
    }

    public override void OnMouseUp()
    {
        this.renderer.material.SetFloat("_Blend", 0);
        this.btnGiveup.active = true;
    }
}
