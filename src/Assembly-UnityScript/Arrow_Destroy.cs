/// <summary>
/// Moves its object along z to take it out of the way. On any trigger contact z drops by 2, and on
/// every frame in which the rope script on Empty_rope reports clawRelease or returningClaw, z is
/// set to -12. Start finds both helper objects by name, so objects named Empty_rope and miner_man
/// must exist when the scene starts.
/// </summary>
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
        UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition("in arrow destroy ", other.collider.name));
        UnityEngine.Vector3 position;
        position = this.transform.position;
        position.z -= 2;
        this.transform.position = position;
    }

    public virtual void Update()
    {
        if (this.ropeScript.clawRelease || this.ropeScript.returningClaw)
        {
            UnityEngine.Vector3 position;
            position = this.transform.position;
            position.z = -12;
            this.transform.position = position;
        }
    }

    public virtual void Main()
    {
    }
}
