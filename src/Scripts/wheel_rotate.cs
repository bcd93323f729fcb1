/// <summary>
/// A component with only an empty Main, so it adds no behaviour.
/// </summary>
[System.Serializable]
public class wheel_rotate : UnityEngine.MonoBehaviour
{
    public virtual void Main()
    {
    }
}
