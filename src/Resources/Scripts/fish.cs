/*
 * Drives a fish critter that has three states each frame. It roams toward random points inside a
 * box, holds still once it gets a parent, or attacks: touching a Static Collectable makes it swim
 * there, destroy the object and play its eating frames. OnTriggerEnter switches it to attacking,
 * and Update then restarts PiranhaAttack every frame until eating is set. After a pause the
 * coroutine clears both isAttacking and eating. Contact with the Claw only plays a sound, and only
 * when the PlaySfxAudio preference is on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fish : Critter {
    public Vector3 fishEndPoint;
    public float delay = 4;
    /// <summary>
    /// Seconds after an attack starts within which arriving at the target still leads to eating.
    /// </summary>
    public float eatingTimeDelay = 3.2f;
    private Vector3 fishStartPoint;
    /// <summary>
    /// Time at which the next roam target is picked; the initial value of -1 makes the first Update
    /// pick one at once.
    /// </summary>
    public float travelTime = -1;
    private float  startTime;
    /// <summary>
    /// Roam targets are drawn between xMin and xMax and between yMin and yMax; their z is always
    /// zPosition, the depth recorded in Start.
    /// </summary>
    public float xMax = 5;
    public float xMin = 2;
    public float yMax = -1;
    public float yMin = -3.3f;
    public float  fishSpeed = .5f;
    public int colCount;
    public int  rowCount;
    public int runningRowNo;
    public int runningColNo;
    public int idealRowNo ;
    public int  idealColNo ;
    public int attackRowNo ;
    public int  attackColNo ;
    public int idealTotalCells;
    public int runningTotalCells ;
    public int attackTotalCells ;
    public int fishFPS = 5 ;
    public int eatingFishFPS = 5 ;
    public bool canAttack=false ;
    public float zPosition ;
    public bool eating=false;
    public GameObject CollidingObject;
    public AudioClip[] audioSourceArr;
    public AudioSource source;
    public bool fishGrabbed ;
    internal bool isAttacking = false;
    public float eatingTime;
    public Scale ropeScript;   

    void  Start ()
    {
        base.Start ();
        ropeScript=((Scale)GameObject.Find("Empty_rope").GetComponent(typeof(Scale)));
        fishStartPoint = transform.position;
        startTime = Time.time;
        fishGrabbed = false;
        isAttacking = false;
        zPosition= transform.position.z;
    }

    void  Update ()
    {
        if(isAttacking){
            // While eating is false, a new coroutine starts every frame, and each one either takes
            // a single approach step or begins eating.
            if(!eating) StartCoroutine(PiranhaAttack());
            else PlaySpriteSheet(colCount, rowCount, attackRowNo, attackColNo, attackTotalCells, eatingFishFPS);
        }
        else if (fishGrabbed)
        {
            PlaySelectiveSpriteSheet(colCount, rowCount, idealRowNo, idealColNo, idealTotalCells, fishFPS);
        }       
        else
        {
         
            PlaySelectiveSpriteSheet(colCount, rowCount, runningRowNo, runningColNo, runningTotalCells, fishFPS);
            
            // On the frame the timer expires, a new target is picked and the fish does not move.
            if (Time.time > travelTime && !eating)
            {
                travelTime = Time.time + delay;
            
                fishEndPoint.x = Random.Range(xMin, xMax);
            
                fishEndPoint.y = Random.Range( yMin, yMax);
           
                fishEndPoint.z = zPosition;
            }
            else
            {
                // Turns the sprite toward the target using the sign of localScale.x: negative when
                // the target lies to the right, positive when it lies to the left.
                if(transform.position.x < fishEndPoint.x)
                {
                    if(transform.localScale.x > 0)
                    {
                        float scaleX = - transform.localScale.x;
                        Vector3 tempScale = transform.localScale;
                        tempScale.x = scaleX;
                        transform.localScale = tempScale;
                    }
                }
                if(transform.position.x > fishEndPoint.x)
                {
                    if(transform.localScale.x < 0)
                    {
                        float scaleX = - transform.localScale.x;
                        Vector3 tempScale = transform.localScale;
                        tempScale.x = scaleX;
                        transform.localScale = tempScale;
                    }
                }
                // A lerp factor of deltaTime*fishSpeed covers a share of the remaining gap each
                // frame. With fishSpeed 0.5 at 60 fps that is about 0.8%, so the fish slows as it
                // nears the target.
                if(!eating)
                    transform.position = Vector3.Lerp(transform.position , fishEndPoint , Time.deltaTime*fishSpeed);
            }
        }
        // Any parent counts as being grabbed; the flag changes the sprite choice from the next
        // frame and is never cleared here.
        if(transform.parent!=null){
            moveSpeed = 0;
            horizontalMove=false;
            fishGrabbed = true;
        }
    }

    public virtual void  OnTriggerEnter (Collider other)
    {
        // The Claw is checked first, so touching the claw never starts an attack.
        if(other.CompareTag("Claw"))	{
            if(PlayerPrefs.GetInt("PlaySfxAudio") == 1)
            {
                source.audio.clip = audioSourceArr[0];
                source.Play();
            }		
        }
        else if(canAttack)
        {	
            if(other.tag=="Static Collectable")
            {
                CollidingObject = other.transform.gameObject;
                // The attack target sits 0.5 above the collectable, and its z keeps the depth of
                // the last roam target.
                fishEndPoint.x= other.transform.position.x;
                fishEndPoint.y= other.transform.position.y + 0.5f;
                isAttacking = true;
                eatingTime = Time.time + eatingTimeDelay;
            }      
        }        
    }

    public virtual IEnumerator  PiranhaAttack ()
    {
        if(Vector3.Distance(transform.position,fishEndPoint) >= .1f)	
        {
            // fishSpeed is used unscaled, so at 0.5 the gap halves each frame: a 2-unit gap goes
            // 1, 0.5, 0.25, 0.125, 0.0625, and the approach ends after five steps.
            transform.position = Vector3.Lerp(transform.position , fishEndPoint , fishSpeed);
        }
        else
        {
            if(Time.time < eatingTime)
            {
                eating = true;
                PlaySpriteSheet(colCount, rowCount, attackRowNo, attackColNo, attackTotalCells, eatingFishFPS);		            
                // The collectable is destroyed at once; the 2.3 s wait only keeps the eating
                // frames playing before the flags clear.
                Destroy(CollidingObject);
                yield return new WaitForSeconds(2.3f) ;
                isAttacking = false;
                eating = false;
            }
        }
    }

    internal void PlaySpriteSheet(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps){    
        PlaySelectiveSpriteSheet(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
    }
}
