/// <summary>
/// Each frame, sets a 10-cell run at fps -5 on spriteSheet, then switches to an 11-cell run at fps
/// 5 when the sheet's offset.y is exactly 0.75.
/// </summary>
[System.Serializable]
public class twinkle : UnityEngine.MonoBehaviour
{
    public Selective_cols_rows_playing_spriteSheet spriteSheet;
    public bool play = true;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        blink();
    }

    public virtual void blink()
    {
        spriteSheet.SetSpriteAnimation(2, 8, 5, 1, 10, -5);
        if (spriteSheet.offset.y == 0.75f)
            spriteSheet.SetSpriteAnimation(2, 8, 0, 0, 11, 5);
    }

    public virtual void Main()
    {
    }
}
