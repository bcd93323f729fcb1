/// <summary>
/// Places a marker where the player clicks, clamped to the cart's horizontal range. The first
/// accepted click instantiates a copy of object1 and replaces object1 with that copy. Later clicks
/// only move the copy, limiting its x to cartScript.min and cartScript.max. Each frame, if the
/// marker's x equals the cart's x exactly, the marker's z is lowered by 2.
/// </summary>
[System.Serializable]
public class Arrow : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject object1;

    public int noOfArrows;

    public UnityEngine.GameObject cart;

    internal cart_move cartScript;

    public PauseGame PauseGameScript;

    public Arrow()
    {
    }

    public virtual void Start()
    {
        this.PauseGameScript = (PauseGame)UnityEngine.GameObject.Find("Pause").GetComponent(typeof(PauseGame));
        this.cartScript = (cart_move)this.cart.GetComponent(typeof(cart_move));
    }

    public virtual void Update()
    {
        UnityEngine.Vector3 mousePosition;
        UnityEngine.Vector3 clickPoint;
        mousePosition = UnityEngine.Input.mousePosition;
        if (this.object1)
        {
            UnityEngine.Vector3 arrowPosition;
            // This is an exact float equality, so the shift only happens when the two x values
            // match bit for bit, and every such frame lowers z by another 2.
            if (this.object1.transform.position.x == this.cart.transform.position.x)
            {
                arrowPosition = this.object1.transform.position;
                arrowPosition.z -= 2;
                this.object1.transform.position = arrowPosition;
            }
        }

        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            clickPoint = UnityEngine.Camera.main.ScreenToWorldPoint(mousePosition);
            // Clicks whose world y is below 1.68 are ignored. Accepted clicks are snapped to a
            // fixed y and z, so the marker always sits on the same plane.
            if (!(clickPoint.y < 1.68F))
            {
                clickPoint.z = -1.874007F;
                clickPoint.y = 2.050334F;
                if (this.noOfArrows == 0)
                {
                    this.object1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.object1, clickPoint, UnityEngine.Quaternion.Euler(90F, 0, 0));
                    this.noOfArrows = 1;
                }
                else if (this.noOfArrows > 0)
                {
                    // Clamp example: with min -3 and max 3, a click at x 5 places the marker at 3,
                    // a click at -4 places it at -3, and a click at 1 keeps 1.
                    if (!(clickPoint.x < this.cartScript.max)) this.object1.transform.position = new UnityEngine.Vector3(this.cartScript.max, 2.050334F, -1.874007F);
                    else if (!(clickPoint.x > this.cartScript.min)) this.object1.transform.position = new UnityEngine.Vector3(this.cartScript.min, 2.050334F, -1.874007F);
                    else this.object1.transform.position = new UnityEngine.Vector3(clickPoint.x, 2.050334F, -1.874007F);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
