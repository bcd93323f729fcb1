[System.Serializable]
public class Arrow_Destroy : UnityEngine.MonoBehaviour
{
    public Scale ropeScript;

    public Selective_cols_rows_playing_spriteSheet sl;

    public bool playSprite;

    public Arrow_Destroy()
    {
    }

    public virtual void Start()
    {
        this.ropeScript = (Scale)UnityEngine.GameObject.Find("Empty_rope").GetComponent(typeof(Scale));
        this.sl = (Selective_cols_rows_playing_spriteSheet)UnityEngine.GameObject.Find("miner_man").GetComponent(typeof(Selective_cols_rows_playing_spriteSheet));
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        UnityEngine.MonoBehaviour.print((object)(Boo.Lang.Runtime.RuntimeServices.op_Addition("in arrow destroy ", other.collider.name)));
        float vs10;
        UnityEngine.Vector3 vs11;
        UnityEngine.Vector3 vs12;
        vs10 = this.transform.position.z - 2;
        vs11 = this.transform.position;
        float vs13;
        vs11.z = vs13 = vs10;
        this.transform.position = vs12 = vs11;
    }

    public virtual void Update()
    {
        if (this.ropeScript.clawRelease || this.ropeScript.returningClaw)
        {
            float vs14;
            UnityEngine.Vector3 vs15;
            UnityEngine.Vector3 vs16;
            vs14 = ((float)- 12);
            vs15 = this.transform.position;
            float vs17;
            vs15.z = vs17 = vs14;
            this.transform.position = vs16 = vs15;
        }
    }

    public virtual void Main()
    {
    }
}
