/// <summary>
/// Reverses speed when cart is at least Distance away. trans, when called, moves the object along
/// its forward axis at speed units per second.
/// </summary>
[System.Serializable]
public class cannon_move_rope : UnityEngine.MonoBehaviour
{
    public float speed = 1.6f;
    public UnityEngine.GameObject cart;
    public float Distance = 10f;
    public virtual void Update()
    {
        float a = (cart.transform.position - transform.position).sqrMagnitude;
        // Squared distances are compared, so no square root is needed. If Distance is 0, the test
        // is true and speed flips on every frame.
        if (a >= Distance * Distance || Distance == 0)
        {
            speed = -speed;
        }
    }

    public virtual void trans()
    {
        transform.position = transform.position + transform.forward * speed * UnityEngine.Time.deltaTime;
    }

    public virtual void Main()
    {
    }
}
