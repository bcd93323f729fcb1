/// <summary>
/// A lava hazard built on TNTBarrelExplosion whose state is held in bools. While first is true it
/// is tagged "Lava Static", plays an idle run and its first AudioSource (when PlayerPrefs
/// PlaySfxAudio is 1), and after delay seconds Wait switches it to second. While second is true it
/// is tagged "Explodable" and shows another run, and after delay Waitsec switches it back. A
/// collision while static sets stat. A Claw trigger destroys static lava or explodes explodable
/// lava through the base Explode.
/// </summary>
[System.Serializable]
public class lava_anim_spriteSheet : TNTBarrelExplosion
{
    public UnityEngine.Component[] aSources;
    public UnityEngine.AudioSource source;
    public Selective_cols_rows_playing_spriteSheet spriteSheetPlay;
    public bool first;
    public bool second;
    public bool stat;
    public bool expl;
    public float idealtime;
    public bool isCollectable;
    public UnityEngine.Transform prefab;
    public float delay = 5;
    public float idleDelay = 6;
    public virtual System.Collections.IEnumerator Start()
    {
        // The base Start runs as its own coroutine. This method has no yield, so all of it runs at
        // once, and the empty enumerator ends the coroutine straight away.
        StartCoroutine_Auto(base.Start());
        // Update casts aSources[0] when sound is enabled, so the object needs at least one
        // AudioSource.
        aSources = gameObject.GetComponents(typeof(UnityEngine.AudioSource));
        isCollectable = true;
        first = true;
        if (isCollectable)
            transform.tag = "Lava Static";
        spriteSheetPlay = (Selective_cols_rows_playing_spriteSheet)gameObject.GetComponent(typeof(Selective_cols_rows_playing_spriteSheet));
        return UnityScript.Lang.UnityRuntimeServices.EmptyEnumerator;
    }

    public virtual void Update()
    {
        idealtime = UnityEngine.Time.time;
        if (first == true)
        {
            transform.tag = "Lava Static";
            PlaySelectiveSpriteSheet(4, 8, 0, 0, 1, 5);
            if (UnityEngine.PlayerPrefs.GetInt("PlaySfxAudio") == 1)
            {
                source = (UnityEngine.AudioSource)aSources[0];
                if (!source.isPlaying) source.Play();
            }
            
            // This is started every frame while first holds. The earliest one finishes delay
            // seconds later (5 by default) and moves the state to second.
            StartCoroutine_Auto(Wait());
        }

        if (second == true)
        {
            transform.tag = "Explodable";
            collider.enabled = true;
            StartCoroutine_Auto(Waitsec());
        }

        // The flags are checked in this order, so when several are true in one frame, the later
        // flag's sprite call comes after the earlier ones.
        if (stat == true)
        {
            collider.enabled = true;
            spriteSheetPlay.SetSpriteAnimation(4, 8, 0, 1, 10, 5);
        }

        if (expl == true)
            PlaySelectiveSpriteSheet(4, 8, 0, 1, 1, 5);
    }

    public virtual System.Collections.IEnumerator Wait()
    {
        yield return new UnityEngine.WaitForSeconds(delay);
        first = false;
        second = true;
    }

    /// <summary>
    /// Shows the second-state run once when started, then after delay sets the state back to first.
    /// The last idleDelay wait changes nothing.
    /// </summary>
    public virtual System.Collections.IEnumerator Waitsec()
    {
        PlaySelectiveSpriteSheet(4, 8, 3, 2, 10, 2);
        yield return new UnityEngine.WaitForSeconds(delay);
        first = true;
        second = false;
        yield return new UnityEngine.WaitForSeconds(idleDelay);
    }

    /// <summary>
    /// Passes its arguments on unchanged as column count, row count, row, column, total cells and
    /// frames per second.
    /// </summary>
    public virtual void PlaySelectiveSpriteSheet(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps)
    {
        spriteSheetPlay.SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
    }

    public virtual System.Collections.IEnumerator OnCollisionEnter()
    {
        // A collision while static stops the cycle by clearing first and second and setting stat.
        if (transform.tag == "Lava Static")
        {
            stat = true;
            first = false;
            second = false;
            yield return new UnityEngine.WaitForSeconds(0);
        }
    }

    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
    {
        // Static lava shows its stat run and is destroyed after one second. Explodable lava sets
        // expl and calls the base Explode after 0.1 s. Contacts with other tags do nothing.
        if (other.tag == "Claw")
        {
            first = false;
            second = false;
            if (transform.tag == "Lava Static")
            {
                stat = true;
                yield return new UnityEngine.WaitForSeconds(1);
                UnityEngine.Object.Destroy(gameObject);
            }

            else if (transform.tag == "Explodable")
            {
                expl = true;
                first = false;
                second = false;
                yield return new UnityEngine.WaitForSeconds(0.1f);
                ExplodeBarrel();
            }
        }
    }

    internal virtual void ExplodeBarrel()
    {
        base.Explode();
    }
}
