/// <summary>
/// Hides panelConfirm when released, with _Blend at 1 while the button is pressed and 0 after
/// release.
/// </summary>
[System.Serializable]
public class Cancel_btn : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject panelConfirm;

    public Cancel_btn()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        this.renderer.material.SetFloat("_Blend", 1);
    }

    public virtual void OnMouseUp()
    {
        this.renderer.material.SetFloat("_Blend", 0);
        this.panelConfirm.active = false;
    }

    public virtual void Main()
    {
    }
}
