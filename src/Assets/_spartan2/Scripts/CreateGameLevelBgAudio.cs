/*
 * On start, searches the scene for an object named "Game_Level_Audio(Clone)" and instantiates the
 * audio prefab only when that search finds nothing.
 */
using UnityEngine;

public class CreateGameLevelBgAudio : MonoBehaviour
{
    public Transform gameLvelAudioPrefab;
    public GameObject bgMusic;

    public CreateGameLevelBgAudio() { }

    public virtual void Start()
    {
        bgMusic = GameObject.Find("Game_Level_Audio(Clone)");

        if (!bgMusic)
            Instantiate(gameLvelAudioPrefab);
    }

    public virtual void Main() { }
}
