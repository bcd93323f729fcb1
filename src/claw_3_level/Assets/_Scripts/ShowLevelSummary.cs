/*
 * Settles one claw round on the summary screen. Start reads the target and earned scores, the
 * current stage, its round number, the coins and the running stage total from PlayerPrefs. Meeting
 * the target pays more coins and advances the round; after round 6 the stage is closed and its
 * best total kept. Missing the target pays fewer coins and keeps the round. The coins are then
 * banked and every figure is written to the text meshes, while Update keeps the lives text
 * current.
 */
using UnityEngine;

public class ShowLevelSummary : MonoBehaviour {

public TextMesh levelGoal;
public TextMesh pointsEarned;
public TextMesh stageTotalText;
public TextMesh goldCoins;
public TextMesh beatPoints;
public Transform exitBtn;
public TextMesh lives;

public int stageScore;
public int targetScore;
public int beatDiffPoints;
public int coinsMultiplier;
public int currentScenelNumber;
public string currentSceneName;
public int coinsEarned;
public int currentCoins;
public int stageTotal;

public string nextLevelToLoad;

public void Start() 
{

print (beatPoints.text);
GameObject spentAmount = GameObject.Find ("Spent Amount");
if(spentAmount != null)
	Destroy (spentAmount.gameObject);

	
	targetScore = PlayerPrefs.GetInt("TargetScore");
	stageScore = PlayerPrefs.GetInt("StageScore");
	currentSceneName = PlayerPrefs.GetString("CurrentScene");
	// The stage's round number is stored under the stage's own key; it is 0 if never set, which
	// earns no coins.
	currentScenelNumber = PlayerPrefs.GetInt(currentSceneName);
	currentCoins = PlayerPrefs.GetInt("Coins");
	stageTotal = PlayerPrefs.GetInt(currentSceneName + "_total");
	if(lives)
	lives.text = PlayerPrefs.GetInt("Lives").ToString() + " Lives";
	
	
	
	
	if (stageScore >= targetScore)
	{
		
		switch (currentSceneName)
		{
			case "austrelian_outback":
			case "maui":
			case "amazon_jungle":
			coinsMultiplier = 20;
			break;
			
			case "great_barrier_reef":
			case "honolulu":
			case "amazon_river":
			coinsMultiplier = 30;
			break;
			
			case "sydney":
			case "mauna_kea":
			case "inca_temple":
			coinsMultiplier = 40;
			break;
		}
			
			// Coins are round number times multiplier; for example, maui in round 3 earns 3 × 20 =
			// 60.
			coinsEarned = currentScenelNumber * coinsMultiplier;

			// Rounds 1 to 6 advance by one, name the store scene as the stage plus "_store " plus
			// the new round, and add this score to the running total.
			if (currentScenelNumber > 0 && currentScenelNumber <= 6)
			{
			currentScenelNumber++;
			nextLevelToLoad = (currentSceneName + "_store " + currentScenelNumber).ToString();
			stageTotal = stageTotal + stageScore;
			PlayerPrefs.SetInt(currentSceneName + "_total" , stageTotal);
			}
			
			// Finishing round 6 lands here at 7. The round resets to 1, the exit button is hidden,
			// the next stage's round key is set to 1, and the saved total is read back for
			// display.
			if (currentScenelNumber > 6)
			{
			currentScenelNumber = 1;
			
			if(exitBtn)
			exitBtn.active=false;
			////claw portion completed
		
			switch (currentSceneName)
			{
				
				case "austrelian_outback":
				PlayerPrefs.SetInt("austrelian_outback" , 1);
				PlayerPrefs.SetInt("great_barrier_reef" , 1);
				stageTotal = PlayerPrefs.GetInt("austrelian_outback_total");
				break;
				
				case "great_barrier_reef":
				PlayerPrefs.SetInt("sydney" , 1);
				PlayerPrefs.SetInt("great_barrier_reef" , 1);
				stageTotal = PlayerPrefs.GetInt("great_barrier_reef_total");
				break;
				
				
				case "sydney":
				PlayerPrefs.SetInt("maui" , 1);
				PlayerPrefs.SetInt("sydney" , 1);
				stageTotal = PlayerPrefs.GetInt("sydney_total");
				break;
				
				
				case "maui":
				PlayerPrefs.SetInt("honolulu" , 1);
				PlayerPrefs.SetInt("maui" , 1);
				stageTotal = PlayerPrefs.GetInt("maui_total");
				break;
				
				
				case "honolulu":
				PlayerPrefs.SetInt("mauna_kea" , 1);
				PlayerPrefs.SetInt("honolulu" , 1);
				stageTotal = PlayerPrefs.GetInt("honolulu_total");
				break;
				
				
				case "mauna_kea":
				PlayerPrefs.SetInt("amazon_jungle" , 1);
				PlayerPrefs.SetInt("mauna_kea" , 1);
				stageTotal = PlayerPrefs.GetInt("mauna_kea_total");
				break;
				
				
				case "amazon_jungle":
				PlayerPrefs.SetInt("amazon_river" , 1);
				PlayerPrefs.SetInt("amazon_jungle" , 1);
				stageTotal = PlayerPrefs.GetInt("amazon_jungle_total");
				break;
				
				
				case "amazon_river":
				PlayerPrefs.SetInt("inca_temple" , 1);
				PlayerPrefs.SetInt("amazon_river" , 1);
				stageTotal = PlayerPrefs.GetInt("amazon_river_total");
				break;
				
				
				case "inca_temple":
				PlayerPrefs.SetInt("inca_temple" , 1);
				stageTotal = PlayerPrefs.GetInt("inca_temple_total");
				break;
				
				
			}//end of inner switch statement
			
			nextLevelToLoad = "stage_final_complete";
			
			// The _score key keeps the higher of the old best and this run's total, which is then
			// cleared for the next pass.
			if (PlayerPrefs.GetInt(currentSceneName + "_total") > PlayerPrefs.GetInt(currentSceneName + "_score"))
			{
				PlayerPrefs.SetInt(currentSceneName + "_score" , PlayerPrefs.GetInt(currentSceneName + "_total"));
			}
			
			PlayerPrefs.SetInt(currentSceneName + "_total" , 0);
						
			}//end of greater than 6 statement
			
			PlayerPrefs.SetInt(currentSceneName , currentScenelNumber);
			// beatDiffPoints is always the positive margin: over the target here, and short of it
			// in the miss branch.
			beatDiffPoints = stageScore - targetScore;
			
	}//end of true condition statement
	

	
	else if (stageScore < targetScore)
	{
		
		// A miss pays the lower multipliers, 6, 9 or 12 for the same stage groups, and stores the
		// round unchanged.
		switch (currentSceneName)
		{
			case "austrelian_outback":
			case "maui":
			case "amazon_jungle":
			coinsMultiplier = 6;
			break;
			
			case "great_barrier_reef":
			case "honolulu":
			case "amazon_river":
			coinsMultiplier = 9;
			break;
			
			case "sydney":
			case "mauna_kea":
			case "inca_temple":
			coinsMultiplier = 12;
			break;
			
		}//end of inner switch statement
		
		coinsEarned = currentScenelNumber * coinsMultiplier;
		PlayerPrefs.SetInt(currentSceneName , currentScenelNumber);
		beatDiffPoints = targetScore - stageScore;	
		
	}//end of false condition statement
	
		// Coins are added to the saved balance once, when the screen starts.
		PlayerPrefs.SetInt("Coins" , (PlayerPrefs.GetInt("Coins") + coinsEarned));	
		levelGoal.text = targetScore.ToString();
		pointsEarned.text = stageScore.ToString();
				if(stageTotalText)
				stageTotalText.text = stageTotal.ToString();
				
				if(goldCoins)
				goldCoins.text = coinsEarned.ToString();
		beatPoints.text = beatDiffPoints + " Points";
}//end of start function

public void Update ()
{
	if(lives)
		lives.text = PlayerPrefs.GetInt("Lives").ToString() + " Lives";
}

}//end of class
