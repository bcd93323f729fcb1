/*
 * Shows the finished stage's display name and its best saved score. Start reads CurrentScene and
 * maps each known stage key to a readable name and its _score value. It then writes the name to
 * levelName and "N points!" to this object's TextMesh.
 */
using UnityEngine;


public class ShowFinalScore : MonoBehaviour {

public string stagename;
public int score;

public TextMesh levelName;

public void Start () 
{
	stagename = PlayerPrefs.GetString ("CurrentScene");
	
	// Unlisted scene names show as they are and leave score at its inspector value; the level
	// summary writes the best totals to the _score keys.
	switch (stagename)
	{
		case "austrelian_outback":
		stagename = "Australian Outback";
		score = PlayerPrefs.GetInt("austrelian_outback_score");
		break;	
		
		case "great_barrier_reef":
		stagename = "Great Barrier Reef";
		score = PlayerPrefs.GetInt("great_barrier_reef_score");
		break;	
		
		case "sydney":
		stagename = "Sydney";
		score = PlayerPrefs.GetInt("sydney_score");
		break;	
		
		case "maui":
		stagename = "Maui";
		score = PlayerPrefs.GetInt("maui_score");
		break;	
		
		case "honolulu":
		stagename = "Honolulu";
		score = PlayerPrefs.GetInt("honolulu_score");
		break;	
		
		case "mauna_kea":
		stagename = "Mauna Kea";
		score = PlayerPrefs.GetInt("mauna_kea_score");
		break;	
				
		case "amazon_jungle":
		stagename = "Amazon Jungle";
		score = PlayerPrefs.GetInt("amazon_jungle_score");
		break;	
		
		case "amazon_river":
		stagename = "Amazon River";
		score = PlayerPrefs.GetInt("amazon_river_score");
		break;	
		
		case "inca_temple":
		stagename = "Inca Temple";
		score = PlayerPrefs.GetInt("inca_temple_score");
		break;	
		
		
	}
	levelName.text = stagename;
	(( (transform).GetComponent<TextMesh>() )).text = score + " points!";
	
}//start
	
}//class ends
