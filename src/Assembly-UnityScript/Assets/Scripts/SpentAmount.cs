/*
 * Keeps a running total of coins spent on an object that survives scene loads. Each
 * AddToSpentAmount call adds to the total and starts the girl's smile and the comment box heart
 * coroutines.
 */
using UnityEngine;

 

[System.Serializable]
public class SpentAmount : MonoBehaviour 
{
	
	
	public int spentCoins;
	public int purchasedDynamites;
	public StoreGirlanimation1 spritePlay;
	public comment_box_sprite commentBox;
	
	public GameObject[] allObjects;
	
	public virtual void  Awake (){
	DontDestroyOnLoad(transform.gameObject);
	}
	
	public virtual void  Start (){
		 
		
		 spentCoins = 0;
		 purchasedDynamites=PlayerPrefs.GetInt("Dynamites");
		 spritePlay = (StoreGirlanimation1)GameObject.Find("girl").GetComponent(typeof(StoreGirlanimation1));
		 commentBox = (comment_box_sprite)GameObject.Find("comment_box").GetComponent(typeof(comment_box_sprite));
		
	}
	
	public virtual void  AddToSpentAmount ( int coins ,   int dynamites  ){
				
				spentCoins = spentCoins + coins;
				
				// The prices passed in by the shop are non-negative, so starting from the zero set
				// in Start this holds on every purchase.
				if (spentCoins >= 0)
				             
				          {
					       
					           StartCoroutine(spritePlay.SmileGirl());
						
					            StartCoroutine(commentBox.soldHeart());
				          }
				
				
			}
	
	public virtual void  Main (){}
}
