/*
 * Moves the cart sideways toward clicks made high on the screen and fires the cannon on lower
 * clicks. Start applies the one-shot adrenaline power-up to the speed and allows input only after
 * four seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class move_cart : MonoBehaviour
{
    public Transform obj;
    public RaycastHit hit;
    public bool move;
    public float moveSpeed=0.5f;
    public float moveTime;
    private float startTime;
    public cannon_move cn;
    public Selective_cols_rows_playing_spriteSheet sl;
    public bool moveFlag;
    private int adrenaline;

    
		public virtual  IEnumerator Start (){
			adrenaline = PlayerPrefs.GetInt("adrenaline");
        	PlayerPrefs.SetInt("adrenaline", 0);

        	if(adrenaline == 1)
				moveSpeed = 1.1f;
			else
				moveSpeed = 0.5f;
				yield return new WaitForSeconds(4);
				moveFlag = true;
		}
    public virtual void Update ()
    {
    if(Input.GetButtonDown("Fire1"))
    {
        move=false;
    	Ray ray;
    	ray =Camera.main.ScreenPointToRay(Input.mousePosition);
    	// The hit height 1.230172 splits the two zones. Above it, the cart heads for the hit x.
    	// Below it, togg fires the cannon if the cannon is still swinging.
    	if(Physics.Raycast(ray,out hit,10000) && hit.point.y>1.230172f)
    	{
    		move=true;
    		startTime=Time.time;
    	}
    	else if(Physics.Raycast(ray,out hit,10000))
    	if(hit.point.y<1.230172f)
    	if(cn.count==true)
    	if(moveFlag==true)
    	cn.togg();
        }
      if (move == true && moveFlag == true)
      {
        var time = Time.time;
        var fracJourney = (time - startTime);
	      var distCovered = (moveSpeed * Time.deltaTime); ;
	      //Lerp between the start and end positions with our fraction.
        obj.transform.position = Vector3.Lerp(obj.transform.position, new Vector3(hit.point.x, transform.position.y, transform.position.z), distCovered);
        		if(hit.point.x>transform.position.x)
				sl.SetSpriteAnimation(9, 6, 2,  0, 1, 1);
      if (obj.transform.position == new Vector3(hit.point.x, transform.position.y, transform.position.z))
        move = false;
      }
    }
    public virtual void Main (){
    }
}
