/*
 * Sets the material's "_Blend" to 1 on press and 0 on release. On release it hides the funds panel
 * and coins object and shows the lives and close objects, the reverse of funds_yes.
 */
using UnityEngine;

[System.Serializable]
public class funds_no : MonoBehaviour
{
	public GameObject lives;
	public GameObject close;
	public GameObject coins;
	public GameObject panel_funds;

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
		lives.active = true;
		close.active = true;
		coins.active = false;
		panel_funds.active = false;
	}
}
