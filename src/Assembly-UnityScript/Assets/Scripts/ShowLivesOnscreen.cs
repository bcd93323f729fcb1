using UnityEngine;

//select Pack screen controller
[System.Serializable]
public class ShowLivesOnPackScreen : MonoBehaviour 
{
	// Update is called once per frame
	public virtual void  Update (){
	
		// Lives are read every frame, so a retry's deduction shows up at once.
		TextMesh textMesh = (TextMesh)GetComponent(typeof(TextMesh));
		textMesh.text = "" + PlayerPrefs.GetInt("Lives") + " Lives";
	}
	
	public virtual void  Main (){}
}
