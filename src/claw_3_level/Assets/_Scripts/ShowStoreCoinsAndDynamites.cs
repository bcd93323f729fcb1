/*
 * Copies the saved Dynamites and Coins counts into two text meshes every frame.
 */
using UnityEngine;

public class ShowStoreCoinsAndDynamites : MonoBehaviour {

public TextMesh dynamitesText;
public TextMesh coinsText;

public void LateUpdate () 
{
	dynamitesText.text = PlayerPrefs.GetInt("Dynamites").ToString();
	coinsText.text = PlayerPrefs.GetInt("Coins").ToString();
	
}//function ends
}//class ends
