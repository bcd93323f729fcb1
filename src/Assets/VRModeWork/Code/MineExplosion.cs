/*
 * A mine that explodes when the claw enters its trigger. Explode gathers colliders within 1.5
 * units and hides the mine by zeroing its material alpha. It spawns an explosion sprite that lives
 * one second, destroys nearby objects tagged as collectables, critters, fish, poison or ghosts,
 * and sets off nearby barrels. If the claw is in range, a scrap copy is attached to the claw and
 * the rope is sent back. The mine itself is destroyed one second later.
 */
using UnityEngine;
using System.Collections;

public class MineExplosion : MonoBehaviour
{
    public Transform mineScrap;
    public Transform claw;
    public ClawWorking clawScript;
    Scale ropeScript;
    bool explode = false;
    Collider other;
    public Transform tntExplosionSprite;
    Collider[] nearObjects;
    bool explodeTag = false;
	
	public virtual IEnumerator Start () {
		// The claw and rope are looked up by object name only after four seconds; ropeScript stays
		// unset until then.
		yield return new WaitForSeconds(4.0f);
        claw = GameObject.Find("claw").transform;
        clawScript = claw.GetComponent(typeof(ClawWorking)) as ClawWorking;

        ropeScript = GameObject.Find("Empty_rope").GetComponent(typeof(Scale)) as Scale;

	}
	
    public virtual void Explode()
    {
        // Neighbours are gathered before anything is destroyed, so the list reflects the scene at
        // the moment of the blast.
        nearObjects = Physics.OverlapSphere(transform.position, 1.5f);
        explodeTag = true;
        explode = true;
        var tempColor = gameObject.transform.renderer.material.color;
        tempColor.a = 0;
             gameObject.transform.renderer.material.color = tempColor;

        if (explode)
        {
            var t = Instantiate(tntExplosionSprite, transform.position, transform.rotation) as Transform;
            Destroy(t.gameObject, 1f);
        }
        
             if (nearObjects.Length > 0)
             {
	             for (var i = 0; i < nearObjects.Length; i++)
	               {
                     // Checks chain on one line; an object matching several tags is destroyed once
                     // here but may still be checked by the branches below in the same pass.
                     if (nearObjects[i].CompareTag("Static Collectable") ||  nearObjects[i].CompareTag("Critter") || nearObjects[i].CompareTag("Fish") || nearObjects[i].CompareTag("Poison") || nearObjects[i].CompareTag("RedGhost") || nearObjects[i].CompareTag("BlueGhost")) Destroy(nearObjects[i].gameObject);
                         if (nearObjects[i].CompareTag("Explodable"))
                         {
                             TNTBarrelExplosion script = nearObjects[i].GetComponent(typeof(TNTBarrelExplosion)) as TNTBarrelExplosion;
                             // A barrel is set off only while its own explodeTag is false, so a
                             // barrel that has already exploded is not triggered again by this
                             // chain.
                             if (script && script.explodeTag == false) {script.Explode();}
                         }
                    	 if (nearObjects[i].collider.CompareTag("Claw"))
                        {
                            // The scrap is spawned at the mine, moved to the claw's
                            // collectableHolder, recorded as the claw's item and parented to the
                            // claw. The rope is then switched to returning mode at speed 24.
                            var tnt = Instantiate(mineScrap, transform.position, transform.rotation) as Transform;
                            tnt.position = clawScript.collectableHolder.position;
                            clawScript.item = tnt;
                            tnt.parent = claw;
                            ropeScript.speed = 24;
               		        ropeScript.clawRelease = false;
           		            ropeScript.returningClaw = true;
                         }
                     }
             }
        // Delayed by one second, the same lifetime given to the explosion sprite.
        Destroy(gameObject, 1f);
    }

    void OnTriggerEnter(Collider other1) {
        if (other1.CompareTag("Claw")) Explode();
    }

}
