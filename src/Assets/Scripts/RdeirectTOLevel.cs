/*
 * Button that sets its material's _Blend to 1 while pressed, then on release resets it to 0 and
 * loads levelToLoad.
 */
using UnityEngine;

public class RdeirectTOLevel : MonoBehaviour
{
	public string levelToLoad;

	public virtual void OnMouseDown () {
		renderer.material.SetFloat("_Blend",1);
	}
	
	public virtual void OnMouseUp () {
		renderer.material.SetFloat("_Blend",0);
		Application.LoadLevel(levelToLoad);
	}	
	
}
