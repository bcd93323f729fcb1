/// <summary>
/// Drives a clam through a loop of closed, opening, open with pearl, and closing states. Update
/// consumes one-shot flags, and coroutines set the next flag after a delay. The clam stays closed
/// for t seconds, opens over 0.1 seconds, shows the pearl for 0.1 plus 5 seconds, and takes 0.3
/// seconds to close again. It is tagged Static Collectable only while closed. Once the pearl object
/// has been destroyed, the loop stops and the clam stays tagged Static Collectable with a final
/// animation.
/// </summary>
[System.Serializable]
public class Clam_Sprite : UnityEngine.MonoBehaviour
{
    public Selective_cols_rows_playing_spriteSheet spriteSheet;

    public bool close;

    public bool open;

    public bool stay;

    public bool repeat;

    public int t;

    public UnityEngine.Transform pearlPrefab;

    public UnityEngine.GameObject pearl;

    public bool clamWorking;

    public UnityEngine.AudioClip[] audioClipArr;

    public UnityEngine.AudioSource source;

    public Clam_Sprite()
    {
    }

    public virtual void Start()
    {
        this.clamWorking = true;
        this.close = true;
        this.pearl = this.transform.GetChild(0).gameObject;
        this.pearl.SetActive(false);
        // Because the int overload excludes its maximum, the inner draws give 3 to 6 and 5 to 8,
        // and the outer draw picks t between them.
        this.t = UnityEngine.Random.Range(UnityEngine.Random.Range(3, 7), UnityEngine.Random.Range(5, 9));
    }

    public virtual void Update()
    {
        if (this.clamWorking)
        {
            // Each branch clears its own flag in the same frame, so each coroutine starts once per
            // state change rather than every frame.
            if (this.close)
            {
                this.transform.tag = "Static Collectable";
                this.StartCoroutine(this.Wait());
                this.close = false;
                this.spriteSheet.SetSpriteAnimation(2, 3, 0, 0, 1, 2);
            }
            else if (this.open)
            {
                this.transform.tag = "Untagged";
                // Element 0 plays on opening and element 1 on a claw grab, so audioClipArr needs
                // at least two clips.
                this.source.audio.clip = this.audioClipArr[0];
                if (UnityEngine.PlayerPrefs.GetInt("PlaySfxAudio") == 1) this.source.Play();
                this.StartCoroutine(this.Wait2());
                this.open = false;
                this.spriteSheet.SetSpriteAnimation(2, 3, 1, 1, 1, 2);
            }
            else if (this.stay)
            {
                this.StartCoroutine(this.Wait3());
                this.stay = false;
                this.spriteSheet.SetSpriteAnimation(2, 3, 2, 2, 1, 2);
            }
            else if (this.repeat)
            {
                this.StartCoroutine(this.Wait4());
                this.repeat = false;
                this.spriteSheet.SetSpriteAnimation(2, 3, 0, 0, 6, -2);
            }

            // While the pearl exists, the method returns here each frame. Unity's destroyed-object
            // check makes this test false once the pearl is destroyed, which ends the loop.
            if (this.pearl) return;
            this.clamWorking = false;
            this.transform.tag = "Static Collectable";
            this.spriteSheet.SetSpriteAnimation(2, 3, 0, 0, 1, 5);
        }
    }

    public virtual System.Collections.IEnumerator Wait()
    {
        yield return new UnityEngine.WaitForSeconds(this.t);
        this.repeat = false;
        this.stay = false;
        this.open = true;
    }

    public virtual System.Collections.IEnumerator Wait2()
    {
        yield return new UnityEngine.WaitForSeconds(0.1F);
        this.stay = true;
        this.close = false;
        this.repeat = false;
    }

    public virtual System.Collections.IEnumerator Wait3()
    {
        this.open = false;
        yield return new UnityEngine.WaitForSeconds(0.1F);
        this.pearl.SetActive(true);
        // The pearl is placed 0.2 up and 0.2 along z from the clam and given the clam's rotation.
        this.pearl.transform.position = this.transform.position + new UnityEngine.Vector3(0F, 0.2F, 0.2F);
        this.pearl.transform.rotation = this.transform.rotation;
        yield return new UnityEngine.WaitForSeconds(5);
        this.repeat = true;
        this.close = false;
    }

    public virtual System.Collections.IEnumerator Wait4()
    {
        // The pearl is hidden only while it is still parented under an object named Clam; if it
        // has been moved elsewhere, it stays active.
        if (this.pearl.transform.parent.name == "Clam") this.pearl.SetActive(false);
        yield return new UnityEngine.WaitForSeconds(0.3F);
        this.close = true;
        this.stay = false;
        this.open = false;
    }

    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
    {
        // Reacts only to a claw contact while the clam is closed and has a parent. It then plays
        // element 1 and stops the loop.
        if (other.tag.Equals("Claw") && this.transform.tag == "Static Collectable" && this.transform.parent)
        {
            this.source.audio.clip = this.audioClipArr[1];
            if (UnityEngine.PlayerPrefs.GetInt("PlaySfxAudio") == 1) this.source.Play();
            this.clamWorking = false;
            yield return new UnityEngine.WaitForSeconds(0.1F);
        }
    }

    public virtual void Main()
    {
    }
}
