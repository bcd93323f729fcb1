using UnityEngine;



[System.Serializable]
public class ShowCoinsOnPackScreen : MonoBehaviour
{
	// Update is called once per frame
	public virtual void  Update (){
	
	// Coins are read every frame, so purchases show up at once.
	TextMesh textMesh = (TextMesh)GetComponent(typeof(TextMesh));
	textMesh.text = "" + PlayerPrefs.GetInt("Coins");
	}
	
	public virtual void  Main (){}
}
