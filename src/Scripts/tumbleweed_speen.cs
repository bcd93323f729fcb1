/// <summary>
/// Spins the object about the world z axis at 200 degrees per second, scaled by deltaTime so the
/// speed does not depend on frame rate.
/// </summary>
[System.Serializable]
public class tumbleweed_speen : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject obj;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(UnityEngine.Vector3.forward, UnityEngine.Time.deltaTime * 200, UnityEngine.Space.World);
    }

    public virtual void Main()
    {
    }
}
