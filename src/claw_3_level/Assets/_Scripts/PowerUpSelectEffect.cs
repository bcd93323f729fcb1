using UnityEngine;
using System.Collections;


[System.Serializable]
public class PowerUpSelectEffect : MonoBehaviour {

		public Texture2D[] glowTexture;  
		//To swap 2 diff texture faster
		public int i;

		//this is to see if its colliding
		public bool glowFlag;

		//to get animation value of y
		public float y;
		//to init the buyclaw func on select char page
		public bool disClick;
		public float min, max;
		public object m1,m2;
	
	
	
public void OnMouseDown () 
{
	animation.Play("a1");
	glowFlag=true;
	// disClick makes sure repeated clicks never start a second Glow coroutine.
	if(!disClick)StartCoroutine("Glow");
	disClick=true;
	
}


/// <summary>
/// Swaps between glowTexture[1] and [0] every 0.2 s while glowFlag is true, so the array needs at
/// least two entries.
/// </summary>
public IEnumerator Glow () 
{
while (glowFlag)
		{
			i++;
			if(i%2 == 0)
			{
				renderer.material.mainTexture = glowTexture[0];
			}
			else
			{
				renderer.material.mainTexture = glowTexture[1];
			}
			yield return new WaitForSeconds(0.2f);
		}
	}
	
public void Start () 
{
	min=transform.position.y;
	max=transform.position.y+1;

}

}
