/*
 * Seeds PlayerPrefs on a first run. PlayerPrefs.GetInt returns 0 for missing keys, so a fresh
 * install passes both checks. The first block wipes everything and writes defaults; the second
 * adds 10 Dynamites and sets FirstTime to 1, after which neither block runs again.
 */
using UnityEngine;

[System.Serializable]
public class CreatePlayerScoreVariables : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("Coins") == 0 && PlayerPrefs.GetInt("FirstTime") == 0)
        {

            // DeleteAll clears every key, including Dynamites and FirstTime, so the second block
            // always runs after this one.
            PlayerPrefs.DeleteAll();

            // Audio flags start at 1, the first stage key at 1 and every other stage key at 0;
            // each stage's _score and _total keys start at 0.
            PlayerPrefs.SetInt("PlayBgAudio", 1);
            PlayerPrefs.SetInt("PlaySfxAudio", 1);
            //australian outback
            PlayerPrefs.SetInt("austrelian_outback", 1);
            PlayerPrefs.SetInt("austrelian_outback_score", 0);
            PlayerPrefs.SetInt("austrelian_outback_total", 0);
            PlayerPrefs.SetInt("great_barrier_reef", 0);
            PlayerPrefs.SetInt("great_barrier_reef_score", 0);
            PlayerPrefs.SetInt("great_barrier_reef_total", 0);
            PlayerPrefs.SetInt("sydney", 0);
            PlayerPrefs.SetInt("sydney_score", 0);
            PlayerPrefs.SetInt("sydney_total", 0);
            //hawaii
            PlayerPrefs.SetInt("maui", 0);
            PlayerPrefs.SetInt("maui_score", 0);
            PlayerPrefs.SetInt("maui_total", 0);
            PlayerPrefs.SetInt("honolulu", 0);
            PlayerPrefs.SetInt("honolulu_score", 0);
            PlayerPrefs.SetInt("honolulu_total", 0);
            PlayerPrefs.SetInt("mauna_kea", 0);
            PlayerPrefs.SetInt("mauna_kea_score", 0);
            PlayerPrefs.SetInt("mauna_kea_total", 0);
            //south america
            PlayerPrefs.SetInt("amazon_jungle", 0);
            PlayerPrefs.SetInt("amazon_jungle_score", 0);
            PlayerPrefs.SetInt("amazon_jungle_total", 0);
            PlayerPrefs.SetInt("amazon_river", 0);
            PlayerPrefs.SetInt("amazon_river_score", 0);
            PlayerPrefs.SetInt("amazon_river_total", 0);
            PlayerPrefs.SetInt("inca_temple", 0);
            PlayerPrefs.SetInt("inca_temple_score", 0);
            PlayerPrefs.SetInt("inca_temple_total", 0);

            PlayerPrefs.SetInt("Coins", 500);
            PlayerPrefs.SetInt("Lives", 50);



        }

        // Also runs on its own for a player who has coins but no Dynamites while FirstTime is
        // still 0; it then sets Coins back to 500.
        if (PlayerPrefs.GetInt("Dynamites") == 0 && PlayerPrefs.GetInt("FirstTime") == 0)
        {

            PlayerPrefs.SetInt("Dynamites", 10);
            PlayerPrefs.SetInt("FirstTime",1);
            PlayerPrefs.SetInt("Coins", 500);

        }
    }

}
