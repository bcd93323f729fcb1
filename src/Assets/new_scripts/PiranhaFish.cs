/*
 * Moves a fish critter toward a new random point inside a box every few seconds. It flips the
 * sprite to face the way it swims and picks a sprite-sheet segment for swimming, being held or
 * eating. It cannot move for the first four seconds, because only gameDelay gives it a speed.
 * Touching the claw freezes it for good. Touching a loose collectable makes it pause, jump onto
 * the item, eat it and then swim on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PiranhaFish : Critter
{
    public Vector3 fishEndPoint;
    public float delay = 4;
    public float xMax = 5.0f;
    public float xMin = 2.0f;
    public float yMax = -1.0f;
    public float yMin = -3.3f;
    public float fishSpeed = 2;
	public int colCount;
    public int rowCount;
    public int runningRowNo;
    public int runningColNo;
    public int idealRowNo;
    public int idealColNo;
    public int idealTotalCells;
    public int runningTotalCells;
    public int fishFPS;
    public bool eating;

    private Vector3 fishStartPoint;
    bool fishGrabbed;
    float tempFishSpeed = 0;
    /// <summary>
    /// Starts at -1 so the first Update already picks a target. After that it holds the time at
    /// which the next target is picked.
    /// </summary>
    float travelTime = -1;
    public AudioClip[] audioSourceArr;
    public AudioSource source;
    public TNTBarrelExplosion tntExplosion;

    public override void Start()
    {
        base.Start();
        tempFishSpeed = 0;
        fishStartPoint = transform.position;
        fishGrabbed = false;
        StartCoroutine(gameDelay());
    }

    // Update is called once per frame
    public virtual void Update()
    {

		if(eating)
			PlaySelectiveSpriteSheet(colCount, rowCount, 2,  0, 20, fishFPS);
        else
        {
            if (fishGrabbed)
                PlaySelectiveSpriteSheet(colCount, rowCount, idealRowNo, idealColNo, idealTotalCells, fishFPS);
            else
            {
                PlaySelectiveSpriteSheet(colCount, rowCount, runningRowNo, runningColNo, runningTotalCells, fishFPS);
                if (Time.time > travelTime)
                {
                    travelTime = Time.time + delay;
                    fishEndPoint.x = Random.Range(xMin, xMax);
                    fishEndPoint.y = Random.Range(yMin, yMax);
                }
                else
                {
                    // The x scale is negative while the fish heads right and positive while it
                    // heads left.
                    if (transform.position.x < fishEndPoint.x)
                        if (transform.localScale.x > 0)
                        {
							transform.localScale=new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                        }
                    if (transform.position.x > fishEndPoint.x)
                        if (transform.localScale.x < 0){
							transform.localScale=new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                        }
                        
                        // Lerp with deltaTime * speed closes a fixed share of the remaining gap
                        // each frame, so the fish slows near its target. z also moves toward
                        // fishEndPoint.z, which is not randomised.
                        transform.position = Vector3.Lerp(transform.position, fishEndPoint, Time.deltaTime * tempFishSpeed);
                }
            }
        }
    }

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        // A claw hit stops all movement and sets fishGrabbed, which is never cleared, so Update
        // shows the held animation from then on.
        if(other.tag=="Claw")
        {
			eating = false;
            tempFishSpeed = 0;
            moveSpeed = 0;
            fishGrabbed = true;
            if(PlayerPrefs.GetInt("PlaySfxAudio")==1)
            {
                source.audio.clip = audioSourceArr[0];
                source.Play();
            }
        }
        else if (other.tag == "Static Collectable" && other.transform.parent == null && transform.parent == null)
        {

            // Only loose collectables get eaten. The claw parents whatever it holds, including
            // critters, so neither a held item nor a held fish passes the parent checks.
            tempFishSpeed = 0;
            moveSpeed = 0;
            if (PlayerPrefs.GetInt("PlaySfxAudio") == 1)
            {
                source.audio.clip = audioSourceArr[1];
                source.Play();
            }
            yield return new WaitForSeconds(.3f);

			eating=true;
			// The fish snaps onto the food, half a unit further in z. It then plays the eating
			// animation for 2.2 seconds before it gets its speed back.
			transform.position=new Vector3(other.transform.position.x, other.transform.position.y,other.transform.position.z+.5f);
			Destroy(other.gameObject);
			yield return new WaitForSeconds(2.2f);
			eating=false;
            moveSpeed = 1;
			tempFishSpeed = fishSpeed;

        }

    }

    public virtual IEnumerator gameDelay()
    {
        yield return new WaitForSeconds(4);
        tempFishSpeed = fishSpeed;
    }
}
