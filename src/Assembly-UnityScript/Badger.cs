/// <summary>
/// Configures a Critter as a collectable badger, worth 20 with weight 20, that walks horizontally
/// from a fixed start x. It stands still for 4 seconds after Start, then moves at movingSpeed.
/// Touching a Static Collectable while it has no parent plays the eating sound, destroys that
/// object and shows the eating animation for 2 seconds. Touching the Claw disables its collider,
/// stops it and switches it to the grabbed animation.
/// </summary>
[System.Serializable]
public class Badger : Critter
{
    public float badgerStartPoint;

    public bool changeDirectionBadger;

    public bool triggered;

    public UnityEngine.GameObject BadgerEatObj;

    public bool baggerGrabbed;

    public float movingSpeed;

    public UnityEngine.AudioSource audioEarObj;

    public UnityEngine.AudioSource audioGrabbed;

    public Badger()
    {
        this.badgerStartPoint = -4.589334F;
        this.movingSpeed = 1F;
    }

    public override void Start()
    {
        base.Start();
        this.moveSpeed = 0;
        this.isCollectable = true;
        this.value = 20;
        this.weight = 20;
        this.horizontalMove = true;
        this.startPoint = this.badgerStartPoint;
        this.minRestTime = 4F;
        this.maxRestTime = 10F;
        this.canChangeDirection = false;
        this.baggerGrabbed = false;
        this.StartCoroutine(this.gameDelay());
    }

    public virtual void Update()
    {
        // The grabbed animation is set after the walk or eat call, so it wins whenever
        // baggerGrabbed is set.
        if (!this.triggered) base.MoveHorizontal(5, 8, 6, 0, 10, 5);
        else if (this.triggered) base.PlaySelectiveSpriteSheet(5, 8, 1, 0, 15, 10);
        if (this.baggerGrabbed) base.PlaySelectiveSpriteSheet(5, 8, 5, 3, 1, 5);
    }

    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, which lets the eating state be
    /// cleared after the 2-second wait.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
    {
        if ((other.tag == "Static Collectable") && !this.transform.parent)
        {
            if (UnityEngine.PlayerPrefs.GetInt("PlaySfxAudio") == 1) this.audioEarObj.Play();
            this.triggered = true;
            UnityEngine.Object.Destroy(other.gameObject);
            yield return new UnityEngine.WaitForSeconds(2);
            this.triggered = false;
        }
        else if ((other.tag == "Claw"))
        {
            // Disabling the collider stops further trigger calls once the badger has been grabbed.
            this.transform.collider.enabled = false;
            if (UnityEngine.PlayerPrefs.GetInt("PlaySfxAudio") == 1) this.audioGrabbed.Play();
            this.moveSpeed = 0;
            this.baggerGrabbed = true;
        }
    }

    public virtual System.Collections.IEnumerator gameDelay()
    {
        yield return new UnityEngine.WaitForSeconds(4);
        this.moveSpeed = this.movingSpeed;
    }
}
