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
        UnityEngine.Vector3 vs4;
        UnityEngine.RaycastHit vs5;
        UnityEngine.Vector3 vs9;
        vs4 = UnityEngine.Input.mousePosition;
        vs5 = new UnityEngine.RaycastHit();
        if ((bool)this.object1)
        {
            float vs6;
            UnityEngine.Vector3 vs7;
            if (this.object1.transform.position.x == this.cart.transform.position.x)
            {
                vs6 = this.object1.transform.position.z - 2;
                vs7 = this.object1.transform.position;
                float vs8;
                vs7.z = vs8 = vs6;
                UnityEngine.Vector3 vs12;
                this.object1.transform.position = vs12 = vs7;
            }
        }

        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            vs9 = UnityEngine.Camera.main.ScreenToWorldPoint(vs4);
            if (!(vs9.y < 1.68F))
            {
                vs9.z = -1.874007F;
                vs9.y = 2.050334F;
                if (this.noOfArrows == 0)
                {
                    this.object1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.object1, vs9, UnityEngine.Quaternion.Euler(90F, 0, 0));
                    this.noOfArrows = 1;
                }
                else if (this.noOfArrows > 0)
                {
                    if (!(vs9.x < this.cartScript.max)) this.object1.transform.position = new UnityEngine.Vector3(this.cartScript.max, 2.050334F, -1.874007F);
                    else if (!(vs9.x > this.cartScript.min)) this.object1.transform.position = new UnityEngine.Vector3(this.cartScript.min, 2.050334F, -1.874007F);
                    else this.object1.transform.position = new UnityEngine.Vector3(vs9.x, 2.050334F, -1.874007F);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
