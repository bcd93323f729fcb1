/// <summary>
/// Configures a Critter as a collectable bilby, worth 10 and weighing 10, that alternates between
/// walking and resting. While shouldMove is set, each frame walks it and adds 0.01 to
/// currTravelTime. Once that reaches the random target ran and the base offset equals 0.2, it draws
/// new random times and stops. The Wait coroutine then rests for dt seconds before setting
/// shouldMove again. A claw contact while the bilby is parented stops it, cancels its coroutines,
/// plays its sound and switches the animation.
/// </summary>
[System.Serializable]
public class Bilby : Critter
{
    internal bool shouldMove;

    internal float dt;

    internal int minTravelTime;

    internal int maxTravelTime;

    internal float currTravelTime;

    internal int i;

    internal float ran;

    public Bilby()
    {
        this.shouldMove = true;
        this.minTravelTime = 14;
        this.maxTravelTime = 30;
    }

    public override void Start()
    {
        this.isCollectable = true;
        this.value = 10;
        this.weight = 10;
        this.horizontalMove = true;
        this.minRestTime = 1F;
        this.maxRestTime = 2F;
        this.canChangeDirection = true;
        // The object named bilby_with_dimond moves at 2.5; every other bilby moves at 1.
        if (this.name.Equals("bilby_with_dimond"))
        {
            this.moveSpeed = 2.5F;
        }
        else
        {
            this.moveSpeed = 1F;
        }

        this.currTravelTime = UnityEngine.Time.time;
        this.GenerateRandomNumbers();
        base.Start();
    }

    public virtual void Update()
    {
        if (this.shouldMove)
        {
            base.MoveHorizontal(5, 4, 2, 1, 6, 10);
            this.currTravelTime += 0.01F;
            // currTravelTime grows per frame, not per second: after a reset to 0 with ran at 20,
            // it needs 2000 frames to reach the target.
            if (!(this.currTravelTime < this.ran) && base.ReturnOffset() == 0.2F)
            {
                this.GenerateRandomNumbers();
                this.currTravelTime = 0;
                this.shouldMove = false;
                UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Upadate sm ", this.shouldMove), " time "), UnityEngine.Time.time), " currTime="), this.currTravelTime));
            }

            if (!this.shouldMove) this.StartCoroutine(this.Wait());
        }
    }

    public virtual void GenerateRandomNumbers()
    {
        // The float overload gives a rest of 1 to 2 seconds. The int overload excludes its upper
        // bound, so ran is a whole number from 16 to 29.
        this.dt = UnityEngine.Random.Range(this.minRestTime, this.maxRestTime);
        this.ran = UnityEngine.Random.Range(this.minTravelTime + 2, this.maxTravelTime);
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.name == "claw" && this.transform.parent)
        {
            this.shouldMove = false;
            this.StopAllCoroutines();
            if (UnityEngine.PlayerPrefs.GetInt("PlaySfxAudio") == 1) ((UnityEngine.AudioSource)this.GetComponent(typeof(UnityEngine.AudioSource))).Play();
            base.PlaySelectiveSpriteSheet(5, 4, 1, 1, 5, 10);
        }
    }

    public virtual System.Collections.IEnumerator Wait()
    {
        yield return new UnityEngine.WaitForSeconds(this.dt);
        this.shouldMove = true;
        UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition("Wait sm ", this.shouldMove));
    }
}
