/// <summary>
/// Plays a miner's intro. Start plays the Miner_Animation clip, turns on glowEffect after 0.8 s,
/// and turns on both twinkle star objects one second after that. Update sets a five-cell run at 3
/// fps while play is true and y is at or above -1.153271. Wait clears play half a second after it
/// starts.
/// </summary>
[System.Serializable]
public class miner_man_final : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform glowEffect;
    public Selective_cols_rows_playing_spriteSheet sprite;
    public bool play = true;
    public UnityEngine.Transform twinkleStars;
    public UnityEngine.Transform twinkleStars1;
    public virtual System.Collections.IEnumerator Start()
    {
        animation.Play("Miner_Animation");
        yield return new UnityEngine.WaitForSeconds(0.8f);
        glowEffect.active = true;
        yield return new UnityEngine.WaitForSeconds(1);
        twinkleStars.active = true;
        twinkleStars1.active = true;
    }

    public virtual void Update()
    {
        if (play)
        {
            if (!(transform.position.y < -1.153271f))
            {
                sprite.SetSpriteAnimation(5, 1, 0, 0, 5, 3);
                StartCoroutine_Auto(Wait());
            }
        }
    }

    public virtual System.Collections.IEnumerator Wait()
    {
        yield return new UnityEngine.WaitForSeconds(0.5f);
        play = false;
    }

    public virtual void Main()
    {
    }
}
