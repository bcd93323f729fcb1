using UnityEngine;

//select Pack screen controller
[System.Serializable]
public class ShowLivesOnPackScreen : MonoBehaviour 
{
	// Update is called once per frame
	public virtual void  Update (){
	
		TextMesh num = (TextMesh)GetComponent(typeof(TextMesh));
		num.text = "" + PlayerPrefs.GetInt("Lives") + " Lives";
	}
	
	public virtual void  Main (){}
}
