/*
 * Base for store buttons. It caches the object's AudioSources, sets the material's _Blend to 1 on
 * press and 0 on release, and plays the first or second source when PlaySfxAudio is 1.
 */
using UnityEngine;

public class Store_button_click : MonoBehaviour {
	public Component[] aSources;
	public AudioSource source;
	
	public virtual void Start () {
		aSources = gameObject.GetComponents(typeof(AudioSource));
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  OnMouseDown(){
		source = aSources[0] as AudioSource;
		this.renderer.material.SetFloat("_Blend", 1);
		if(PlayerPrefs.GetInt("PlaySfxAudio") == 1) {
			source.Play();
		}
	}
	
	public virtual void  OnMouseUp(){
		if(aSources.Length > 0)	{
			source = aSources[1] as AudioSource;
			this.renderer.material.SetFloat("_Blend", 0);
			if(PlayerPrefs.GetInt("PlaySfxAudio") == 1) {
				source.Play();
			}
		}
	}
}
