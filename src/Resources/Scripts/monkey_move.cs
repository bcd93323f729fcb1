/*
 * Moves a collectable monkey critter vertically. Near the bottom of its path it looks for a nearby
 * gem. If it finds one, it pauses and plays one set of frames; if not, it plays another set and
 * spawns dimondprefab beside itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class monkey_move : Critter {
    public bool dimondchk;
    public GameObject dimond;
    public Transform dimondprefab;

    internal float speed = 1f;
    void  Start ()
    {
        isCollectable = true;
        value = 10;	
        weight = 10;
        verticalMove = true;
        minRestTime = 1f;
        maxRestTime = 2f;
        canChangeDirection = true;
        moveSpeed = 1f;
    }
    public virtual void  dimond_disp ()
    {
        // Radius 5 with layer mask 5 (binary 101) tests only layers 0 and 2; an empty result
        // leaves dimondchk unchanged.
        Collider[] hitColliders = Physics.OverlapSphere(transform.position, 5, 5);
        foreach (Collider up in hitColliders) {
            if(up.name.Contains("gem_1-hd") == true){
                dimondchk = true; 
                break;
            }
            else{
                moveSpeed=0;
                dimondchk = false; 
            }
        }
    }

    void  Update ()
    {
        base.MoveVertical(5,9,0,0,4,5);
        // This runs on every frame the monkey stays within 0.2 of endPoint, so the check and what
        // follows it repeat.
        if ((transform.position.y <= (endPoint+.2f)))
        {	
            print("point"+transform.position.y);
            dimond_disp();
            if(!dimondchk) createD();
            else if (dimondchk)
                    {
                        StartCoroutine(Wait());
                        PlaySelectiveSpriteSheet(5,9, 6, 4,12,5);
                    }     
        } 	    
    }
    public virtual void createD(){
        print("rnd played");
        StartCoroutine(Wait());
        PlaySelectiveSpriteSheet(5,9, 1, 0,20,5);
        inst();
    }

    public virtual IEnumerator  Wait ()
    {
        moveSpeed=0;
        print ("wait....");
        yield return new WaitForSeconds (9);
        moveSpeed=1f;    
    }

    public virtual void  inst ()
    {
        StartCoroutine(Wait());
        // Spawns one unit to the left, rotated 90 degrees about x. moveSpeed is then set to 1 at
        // once, and each Wait started here and in createD sets it to 1 again after 9 seconds.
        Transform dimondd=Instantiate (dimondprefab,new Vector3(transform.position.x-1, transform.position.y,transform.position.z),Quaternion.Euler(90, 0, 0)) as Transform;
        moveSpeed=1f; 
    }
}
