/// <summary>
/// Switches a 12-cell sprite sheet between a run at fps 5 and one at fps -5, and moves the object
/// up and down. Each physics step, FixedUpdate starts play1 or play2 depending on clamWorking, and
/// also starts move. Each coroutine acts at once, then flips its flag later: after wait seconds
/// (2.375 by default) for the sprite, and after one second for the movement.
/// </summary>
[System.Serializable]
public class mine_Sprite : UnityEngine.MonoBehaviour
{
    public Selective_cols_rows_playing_spriteSheet spriteSheet;
    public float wait = 2.375f;
    public bool clamWorking;
    public bool up;
    public virtual void FixedUpdate()
    {
        if (clamWorking)
            StartCoroutine_Auto(play1());
        else
            StartCoroutine_Auto(play2());
        StartCoroutine_Auto(move());
    }

    public virtual System.Collections.IEnumerator move()
    {
        if (up == true)
        {
            UnityEngine.Vector3 position = transform.position;
            // Each move started shifts y by 0.001 at once, so the object drifts 0.001 per physics
            // step in one direction until the first move that flips up finishes.
            position.y = position.y + 0.001f;
            transform.position = position;
            yield return new UnityEngine.WaitForSeconds(1);
            up = false;
        }

        else
        {
            UnityEngine.Vector3 position = transform.position;
            position.y = position.y - 0.001f;
            transform.position = position;
            yield return new UnityEngine.WaitForSeconds(1);
            up = true;
        }
    }

    public virtual System.Collections.IEnumerator play2()
    {
        // Without a spriteSheet the coroutine ends at once, so clamWorking never changes.
        if (spriteSheet)
        {
            spriteSheet.SetSpriteAnimation(3, 4, 3, 2, 12, -5);
            yield return new UnityEngine.WaitForSeconds(wait);
            clamWorking = true;
        }
    }

    public virtual System.Collections.IEnumerator play1()
    {
        if (spriteSheet)
        {
            spriteSheet.SetSpriteAnimation(3, 4, 0, 0, 12, 5);
            yield return new UnityEngine.WaitForSeconds(wait);
            clamWorking = false;
        }
    }

    public virtual System.Collections.IEnumerator Wait()
    {
        yield return new UnityEngine.WaitForSeconds(2);
    }

    public virtual void Main()
    {
    }
}
