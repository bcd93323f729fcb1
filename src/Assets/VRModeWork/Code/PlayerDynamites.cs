/*
 * Shows the stored Dynamites preference in this object's GUIText, rereading it every frame. The
 * dynamites field only holds the value read at Awake.
 */
using UnityEngine;

public class PlayerDynamites : MonoBehaviour
{
	 public int dynamites;
	
	public virtual void Awake () {
    dynamites = PlayerPrefs.GetInt("Dynamites");
	}
	
	public virtual void Update () {
		guiText.text = PlayerPrefs.GetInt("Dynamites").ToString();
	}
}
