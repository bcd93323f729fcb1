/*
 * Swings the cannon around its y axis until it is fired. While it is fired, it halts the cart and
 * starts the claw's trans step every frame. togg switches between the two states and is called by
 * the cart to fire and by the claw on its return.
 */
using UnityEngine;

[System.Serializable]
public class cannon_move : MonoBehaviour
{
	public float speed=1.6f;
	public float ang0;
	public bool count=true;
	GameObject c_r;
	public cannon_move_clam c;
	
	public move_cart cart;
	public Vector3 initp;
	public GameObject rope;
	
   public virtual void Start()
   {
   c_r=GameObject.Find("claw_ref");
   }
	
     public virtual void Update ()
	{
	if(count==false)
      {
      cart.move=false;
      initp=c_r.transform.position;
      StartCoroutine(c.trans());
      }
	else if(count==true)
	{
      rope.renderer.material.SetTexture("_MainTex", c.ropeTextures[0]);
      // The angle follows a sine of time, swinging up to 80 degrees either side of ang0.
      transform.localRotation=Quaternion.Euler(0,Mathf.Sin(Time.time*speed)*80+ang0,0);
	}
    }
  public virtual  void  togg (){
		if(count==true)
          count=false;
    	else
   		{   
		// The reset moves the claw back to its saved start, clears its flags and rope counter, and
		// deletes the last cloned segment but keeps the original rope.
		c.transform.position=initp;
        c.ret=false;
        c.flag1=true;
        c.i=0;
   		if((c.r1.name!="rope"))
   		Destroy(c.r1);
   		count=true;
   		c.r1=c.rope;
   		}
   }	
    public virtual   void  Main (){
    }
}
