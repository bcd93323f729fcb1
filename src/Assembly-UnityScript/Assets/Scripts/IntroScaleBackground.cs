using UnityEngine;

//On intro screen, Background is scaled to the inner width and height of screen

[System.Serializable]
public class ScaleGuiTexture : MonoBehaviour
{
	public virtual void  Update (){
		// The inset starts one screen beyond the left and bottom edges and spans three screens
		// each way, so the texture overfills the view.
		guiTexture.pixelInset = new  Rect (  -Screen.width,  -Screen.height ,   Screen.width * 3 ,   Screen.height * 3 );
	}
	
	public virtual void  Main (){}
}
