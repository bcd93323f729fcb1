/*
 * Opens the developer's store page in the browser when the mouse is released over this object.
 */
using UnityEngine;

[System.Serializable]
public class MoreGames : MonoBehaviour
{
	
	public virtual void Start ()
	{
	}
	
	public virtual void OnMouseUp ()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");	
	}
	
	public virtual void Main ()
	{
	}
}
