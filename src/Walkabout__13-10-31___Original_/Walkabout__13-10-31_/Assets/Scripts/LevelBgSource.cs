/*
 * Keeps one background AudioSource alive across scene loads. Every physics step it plays the
 * source while the PlayBgAudio pref is 1, and stops it for any other value, including the 0 that
 * PlayerPrefs.GetInt returns for a missing key.
 */
using UnityEngine;

[System.Serializable]
public class LevelBgSource : MonoBehaviour
{
    public AudioSource aSource;
    public int doPlay;
    public void Awake() { doPlay = PlayerPrefs.GetInt("PlayBgAudio");
                          Object.DontDestroyOnLoad(this.gameObject);
                          aSource = (AudioSource)this.transform.GetComponent(typeof(AudioSource));
                         }

    public void FixedUpdate()
    {
        doPlay = PlayerPrefs.GetInt("PlayBgAudio");

        if (doPlay == 1)
        {
            if (!aSource.isPlaying) { aSource.Play(); }
        }
        else { aSource.Stop(); }
    }
}
