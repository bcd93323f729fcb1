using UnityEngine;



[System.Serializable]
public class ShowCoinsOnPackScreen : MonoBehaviour
{
	// Update is called once per frame
	public virtual void  Update (){
	
	TextMesh num = (TextMesh)GetComponent(typeof(TextMesh));
	num.text = "" + PlayerPrefs.GetInt("Coins");
	}
	
	public virtual void  Main (){}
}
