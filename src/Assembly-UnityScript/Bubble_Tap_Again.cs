/// <summary>
/// Start runs as a coroutine: it waits two seconds through wait, then grows the object's local z
/// scale by 0.23. The first scale change adds zero and leaves the scale unchanged.
/// </summary>
[System.Serializable]
public class Bubble_Tap_Again : UnityEngine.MonoBehaviour
{
    public Bubble_Tap_Again()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        this.transform.localScale = this.transform.localScale + new UnityEngine.Vector3(0F, 0F, 0F);
        yield return this.StartCoroutine(this.wait());
        this.transform.localScale = this.transform.localScale + new UnityEngine.Vector3(0F, 0F, 0.23F);
    }

    public virtual void Update()
    {
    }

    public virtual System.Collections.IEnumerator wait()
    {
        yield return new UnityEngine.WaitForSeconds(2);
    }

    public virtual void Main()
    {
    }
}
