/// <summary>
/// Scrolls a text object upward after a startup pause. While takePause is set, each physics step
/// starts a StopCredits coroutine, which clears the flag after pauseDelayTime seconds. From then
/// on, each step raises the text by 0.003 units until its y reaches 36.
/// </summary>
[System.Serializable]
public class About_Swipe : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject textArea;

    public bool takePause;

    public int pauseDelayTime;

    public About_Swipe()
    {
        this.pauseDelayTime = 3;
    }

    public virtual void Start()
    {
        this.takePause = true;
    }

    public virtual void FixedUpdate()
    {
        if (this.takePause) this.StartCoroutine(this.StopCredits());
        if (!this.takePause)
        {
            // The text stops once y is 36 or more; at 0.003 per step, rising from y 0 takes 12000
            // steps.
            if (!(this.textArea.transform.position.y >= 36F)) this.move();
        }
    }

    public virtual void move()
    {
        UnityEngine.Vector3 textPosition;
        textPosition = this.textArea.transform.position;
        textPosition.y += 0.003F;
        this.textArea.transform.position = textPosition;
    }

    public virtual System.Collections.IEnumerator StopCredits()
    {
        yield return new UnityEngine.WaitForSeconds(this.pauseDelayTime);
        this.takePause = false;
    }

    public virtual void Main()
    {
    }
}
