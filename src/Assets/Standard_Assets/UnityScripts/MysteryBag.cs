/*
 * Gives this bag a random mass and sets its drag to one tenth of the mass. With the clover
 * preference at 1 the mass is 500 to 749 and clover is reset to 0; otherwise it is 275 to 424, so
 * a mass of 600 gives a drag of 60.
 */
using UnityEngine;

public class MysteryBag : MonoBehaviour
{

	public virtual void Start () {
     if (PlayerPrefs.GetInt("clover")==1){
     rigidbody.mass = Random.Range(500, 750);
   	 rigidbody.drag = rigidbody.mass/10;
	 PlayerPrefs.SetInt("clover", 0);
     }   
     else {
     rigidbody.mass = Random.Range(275, 425);
   	 rigidbody.drag = rigidbody.mass/10;
	 }
	}
}
