/// <summary>
/// Moves the object left every frame while its y bounces between oriY and oriY + 1. Three seconds
/// after any trigger contact, it is moved back to obj's position.
/// </summary>
[System.Serializable]
public class tumbleweed : UnityEngine.MonoBehaviour
{
    public float speed = 0.08f;
    public float smooth = 0.0001f;
    public UnityEngine.GameObject obj;
    internal float oriY;
    public virtual void Start()
    {
        oriY = obj.transform.position.y;
    }

    public virtual void Update()
    {
        // The step is speed / smooth per frame, which is 0.08 / 0.0001 = 800 units with the
        // defaults, whatever the frame time.
        transform.Translate(UnityEngine.Vector3.left * speed / smooth);
        // PingPong(time*3, 1) rises from 0 to 1 and falls back, one full bounce every 2/3 of a
        // second.
        transform.position = new UnityEngine.Vector3(transform.position.x, oriY + UnityEngine.Mathf.PingPong(UnityEngine.Time.time * 3, 1f), transform.position.z);
    }

    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.collider)
        {
            yield return new UnityEngine.WaitForSeconds(3);
            transform.position = obj.transform.position;
        }
    }

    public virtual void Main()
    {
    }
}
