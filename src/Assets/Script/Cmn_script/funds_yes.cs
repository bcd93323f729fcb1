/*
 * Sets the material's "_Blend" to 1 on press and 0 on release. On release it hides the funds panel
 * and lives object and shows the coins and close objects, the reverse of funds_no.
 */
using UnityEngine;

[System.Serializable]
public class funds_yes : MonoBehaviour
{
	public GameObject coins;
	public GameObject close;
	public GameObject panel_funds;
	public GameObject lives;

	public virtual void  Start ()
	{
	}

	public virtual void  Update ()
	{
	}

	public virtual void  OnMouseDown ()
	{
		transform.renderer.material.SetFloat("_Blend",1);
	}

	public virtual void  OnMouseUp ()
	{
		transform.renderer.material.SetFloat("_Blend",0);
		panel_funds.active = false;
		coins.active = true;
		lives.active = false;
	    close.active = true;
	}
}
