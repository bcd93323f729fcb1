/// <summary>
/// Animates a bird that drifts up and to the left from its starting position in a loop. Each
/// physics step sets the sprite animation and moves the bird 0.01 left and 0.02 up. The bird turns
/// invisible once it is 1.2 units above the start. On reaching 5 units above the start, it jumps
/// back to the start at full opacity.
/// </summary>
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
        UnityEngine.Vector3 movedLeft;
        UnityEngine.Vector3 movedUp;
        UnityEngine.Color shownColor;
        UnityEngine.Color hiddenColor;
        this.spriteSheet.SetSpriteAnimation(1, 5, 0, 0, 5, 7);
        movedLeft = this.transform.position;
        movedLeft.x -= 0.01F;
        this.transform.position = movedLeft;
        movedUp = this.transform.position;
        movedUp.y += 0.02F;
        this.transform.position = movedUp;
        // At 0.02 per step, 5 units takes 250 steps, by which time x has drifted 2.5 units left;
        // the reset restores x as well.
        if (!(this.transform.position.y < this.orignalPos.y + 5))
        {
            this.transform.position = this.orignalPos;
            shownColor = this.transform.renderer.material.color;
            shownColor.a = 1;
            this.transform.renderer.material.color = shownColor;
        }

        // This check runs after the reset, so a freshly reset bird stays visible. Alpha goes to 0
        // at 1.2 units, about 60 steps in.
        if (!(this.transform.position.y < this.orignalPos.y + 1.2F))
        {
            hiddenColor = this.transform.renderer.material.color;
            hiddenColor.a = 0;
            this.transform.renderer.material.color = hiddenColor;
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
