/*
 * On release, the play button reacts to the purchase and fades to nextLevel. If the "Spent Amount"
 * object has positive spentCoins, the girl smiles and the third source plays. Otherwise the fourth
 * source plays and she turns angry.
 */
using System;
using UnityEngine;

public class Store_button_play : Store_button_click {
	public string nextLevel;
	public string prevLevel;
	public StoreGirlanimation1 spritePlay;
	public comment_box_sprite commentBox;
	public GameObject emptyCollider;
	
	public override void Start () {
		// Saves nextLevel up to its last space as the current scene, so "Stage 1 a" gives "Stage
		// 1". A name with no space makes LastIndexOf return -1, and Substring then throws.
		PlayerPrefs.SetString("CurrentScene",nextLevel.Substring(0,nextLevel.LastIndexOf(" ")));
		
		base.Start();	
		spritePlay = GameObject.Find("girl").GetComponent<StoreGirlanimation1>();
		commentBox = GameObject.Find("comment_box").GetComponent<comment_box_sprite>();
	}
	
	public override void Update () {
	}
	
	public override void  OnMouseUp (){
		base.OnMouseUp();
		Apsalar.SendEvent ("Reached to "+nextLevel);
		GameObject spent_a = GameObject.Find("Spent Amount");
		if(spent_a){
			int amount = spent_a.GetComponent<SpentAmount>().spentCoins;
			if(amount > 0){
				StartCoroutine(spritePlay.SmileGirl());
				StartCoroutine(commentBox.soldHeart());
				AudioSource source2 = aSources[2] as AudioSource;
				if(PlayerPrefs.GetInt("PlaySfxAudio") == 1) {
					source2.Play();
				}
			}
			else{
				AudioSource source3 = aSources[3] as AudioSource;
				if(PlayerPrefs.GetInt("PlaySfxAudio") == 1) {
					source3.Play();
				}
				StartCoroutine(spritePlay.AngryGirl());
				StartCoroutine(commentBox.angryExp());
			}
		}
		GameObject.Find("Bubble_Tab").active = false;
		Camera.main.GetComponent<FadeInMainCamera>().fadeOut = true;
		Camera.main.GetComponent<FadeInMainCamera>().nextLevel = nextLevel;
		if(emptyCollider){
			Instantiate(emptyCollider);
		}
	}
}
