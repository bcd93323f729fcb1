[System.Serializable]
public class BackgroundBird : UnityEngine.MonoBehaviour
{
    public Selective_cols_rows_playing_spriteSheet spriteSheet;

    public UnityEngine.Vector3 orignalPos;

    public BackgroundBird()
    {
    }

    public virtual void Start()
    {
        this.orignalPos = this.transform.position;
    }

    public virtual void FixedUpdate()
    {
        float vs23;
        UnityEngine.Vector3 vs24;
        UnityEngine.Vector3 vs25;
        float vs26;
        float vs27;
        int vs30;
        UnityEngine.Color vs31;
        int vs35;
        UnityEngine.Color vs36;
        this.spriteSheet.SetSpriteAnimation(1, 5, 0, 0, 5, 7);
        vs23 = this.transform.position.x - 0.01F;
        vs24 = this.transform.position;
        float vs32;
        vs24.x = vs32 = vs23;
        UnityEngine.Vector3 vs33;
        this.transform.position = vs33 = vs24;
        vs25 = this.transform.position;
        vs26 = vs25.y + 0.02F;
        vs27 = vs26;
        float vs34;
        vs25.y = vs34 = vs27;
        UnityEngine.Vector3 vs37;
        this.transform.position = vs37 = vs25;
        if (!(this.transform.position.y < this.orignalPos.y + 5))
        {
            this.transform.position = this.orignalPos;
            vs30 = 1;
            vs31 = this.transform.renderer.material.color;
            float vs38;
            vs31.a = vs38 = vs30;
            UnityEngine.Color vs39;
            this.transform.renderer.material.color = vs39 = vs31;
        }

        if (!(this.transform.position.y < this.orignalPos.y + 1.2F))
        {
            vs35 = 0;
            vs36 = this.transform.renderer.material.color;
            float vs40;
            vs36.a = vs40 = vs35;
            UnityEngine.Color vs42;
            this.transform.renderer.material.color = vs42 = vs36;
        }
    }

    public virtual System.Collections.IEnumerator Wait()
    {
        yield return new UnityEngine.WaitForSeconds(5);
        UnityEngine.MonoBehaviour.print("hjdffk");
    }

    public virtual void Main()
    {
    }
}
