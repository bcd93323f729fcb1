/// <summary>
/// A Critter that moves up and down and leaves diamonds. When it comes within 0.3 of endPoint it
/// stops and looks for a diamond nearby. If it finds one, WaitSec pauses it for two seconds. If
/// not, Wait plays a sprite and, after three seconds, creates a diamond from dimondprefab. sp then
/// snaps it back to startPoint. A claw touching it while it has a parent sets clawhandle, which
/// switches it to a held animation and sound.
/// </summary>
[System.Serializable]
public class monkeymov : Critter
{
    public bool shouldMove = true;
    public bool dimondchk;
    public UnityEngine.Transform dimondprefab;
    internal float speed = 1;
    internal bool playSprite;
    internal bool playSpriteSec;
    public bool clawhandle;
    public UnityEngine.Collider[] ObjArr;
    public bool sp;
    public UnityEngine.AudioClip[] audioSourceArr;
    public UnityEngine.AudioSource source;
    public virtual void Start()
    {
        isCollectable = true;
        value = 10;
        weight = 10;
        verticalMove = true;
        minRestTime = 1;
        maxRestTime = 2;
        canChangeDirection = true;
        moveSpeed = 1;
    }

    public virtual void dimond_disp()
    {
        // Searches a 1.2-unit sphere around the object, with 5 passed as the layer mask.
        ObjArr = UnityEngine.Physics.OverlapSphere(transform.position, 1.2f, 5);
        // The loop stops at the first collider whose name contains the prefab's name, with
        // dimondchk true; otherwise dimondchk ends false. If no colliders are found, the body
        // never runs and dimondchk keeps its old value.
        foreach (UnityEngine.Collider nearby in ObjArr)
        {
            if (nearby.name.Contains(dimondprefab.name))
            {
                dimondchk = true;
                break;
            }

            else
            {
                dimondchk = false;
            }
        }
    }

    public virtual void Update()
    {
        if (!clawhandle)
        {
            if (shouldMove)
            {
                MoveVertical(5, 9, 0, 0, 4, 5);
                // With endPoint 2, movement stops once y drops below 2.3.
                if (transform.position.y < endPoint + 0.3f)
                {
                    shouldMove = false;
                    sp = true;
                }
            }

            else if (!shouldMove)
            {
                dimond_disp();
                if (dimondchk)
                {
                    StartCoroutine_Auto(WaitSec());
                    moveSpeed = 1;
                }

                else if (!dimondchk)
                {
                    // Wait runs up to its first yield at once, so moveSpeed is already 0 when
                    // shouldMove turns movement back on. The whole pause lasts 5 seconds.
                    StartCoroutine_Auto(Wait());
                    shouldMove = true;
                }
            }

            if (sp)
            {
                // If y is above startPoint, it is set to startPoint, and wait1 holds the object
                // still for a second while the second sprite plays.
                if (!(transform.position.y <= startPoint))
                {
                    UnityEngine.Vector3 position = transform.position;
                    position.y = startPoint;
                    transform.position = position;
                    StartCoroutine_Auto(wait1());
                }
            }

            if (playSprite)
            {
                PlaySelectiveSpriteSheet(5, 9, 0, 5, 20, 5);
            }

            if (playSpriteSec)
            {
                PlaySelectiveSpriteSheet(5, 9, 6, 0, 11, 5);
            }
        }

        else if (clawhandle)
        {
            // While it is held, the held animation is set every frame and the other states are
            // skipped.
            PlaySelectiveSpriteSheet(5, 9, 5, 0, 4, 5);
        }
    }

    public virtual System.Collections.IEnumerator wait1()
    {
        playSpriteSec = true;
        moveSpeed = 0;
        yield return new UnityEngine.WaitForSeconds(1);
        sp = false;
        moveSpeed = 1;
        playSpriteSec = false;
    }

    public virtual System.Collections.IEnumerator Wait()
    {
        // audioSourceArr[0] is the drop sound, and it plays only when PlayerPrefs PlaySfxAudio is
        // 1.
        source.audio.clip = audioSourceArr[0];
        moveSpeed = 0;
        playSprite = true;
        yield return new UnityEngine.WaitForSeconds(3);
        // dimondchk is read again after the three-second wait. A new diamond appears 1 unit to the
        // left, turned 90° about x.
        if (!dimondchk)
        { 
            if (UnityEngine.PlayerPrefs.GetInt("PlaySfxAudio") == 1)
               source.Play();
            UnityEngine.Transform newDimond = (UnityEngine.Transform)UnityEngine.Object.Instantiate(dimondprefab, new UnityEngine.Vector3(transform.position.x - 1f, transform.position.y, transform.position.z), UnityEngine.Quaternion.Euler(90f, 0f, 0f));
        }

        yield return new UnityEngine.WaitForSeconds(2);
        playSprite = false;
        moveSpeed = 1;
    }

    public virtual System.Collections.IEnumerator WaitSec()
    {
        moveSpeed = 0;
        playSpriteSec = true;
        yield return new UnityEngine.WaitForSeconds(2);
        playSpriteSec = false;
        shouldMove = true;
    }

    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
    {
        UnityEngine.MonoBehaviour.print("trigger");
        // A claw counts only while the object has a parent. Any other trigger, or a claw touching
        // it without a parent, clears clawhandle.
        if (other.tag == "Claw" && transform.parent)
        {
            shouldMove = false;
            playSpriteSec = false;
            playSprite = false;
            clawhandle = true;
            // This index needs at least two clips in audioSourceArr.
            source.audio.clip = audioSourceArr[1];
            if (UnityEngine.PlayerPrefs.GetInt("PlaySfxAudio") == 1)
                source.Play();
            UnityEngine.MonoBehaviour.print("play spriteshit");
            yield return new UnityEngine.WaitForSeconds(2);
            UnityEngine.MonoBehaviour.print("already play spriteshit");
        }

        else
        {
            clawhandle = false;
        }
    }
}
