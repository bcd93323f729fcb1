/*
 * Keeps one instance alive across scene loads. The first to wake becomes instance and persists;
 * any later copy destroys its own GameObject.
 */
using UnityEngine;

public class PlayLevelAudio : MonoBehaviour
{
	 [System.NonSerialized]
	private static PlayLevelAudio instance;
	
	public virtual void Awake () {
        if ((instance != null) && (instance != this)) {
            Destroy(gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(gameObject);		
	}
	
	public static PlayLevelAudio GetInstance () {
		return instance;
	}	
}
