/*
 * Each frame, shows the entry of numberTextures indexed by the PlayerPrefs integer stored under
 * currentLevelName; a missing key yields 0, which selects the first texture.
 */
using UnityEngine;

//Time login inner script show Current level of player
[System.Serializable]
public class ShowCurrentLevel : MonoBehaviour {

	
	public string currentLevelName = "Austrelian Outback";
	

	public Texture[] numberTextures;
	public int level;
   
	public virtual void  Start (){
	}
 	
	public virtual void  Update (){
	 
		if (numberTextures != null)
		{
			level = PlayerPrefs.GetInt(currentLevelName);
			renderer.material.SetTexture ("_MainTex", numberTextures[level]);
		}
	}
	
	public virtual void  Main (){}
}
