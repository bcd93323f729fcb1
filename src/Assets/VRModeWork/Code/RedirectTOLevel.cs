/*
 * Store button that, on release, saves the level number from the assigned ShowLevelSummary under
 * that scene's preference key. It then resets StageScore and TargetScore to 0 and loads the
 * summary's next level.
 */
using UnityEngine;

public class RedirectTOLevel : Store_button_click
{
	public string currentSceneName;
	public int currentLevel;
	public ShowLevelSummary lvlSummaryScript;
	
	public override void Start () {
		base.Start();
		currentSceneName = PlayerPrefs.GetString("CurrentScene");
		currentLevel = PlayerPrefs.GetInt(currentSceneName);


	}	

    public override void OnMouseDown () {
		base.OnMouseDown();
	}

	public override void OnMouseUp () {
        base.OnMouseUp();
        // The values Start read from preferences are overwritten here, so the summary script's
        // values are the ones saved.
        currentSceneName = lvlSummaryScript.currentSceneName;
        currentLevel = lvlSummaryScript.currentScenelNumber;
        PlayerPrefs.SetInt("StageScore", 0);
        PlayerPrefs.SetInt("TargetScore", 0);
        PlayerPrefs.SetInt (currentSceneName, currentLevel);
		Application.LoadLevel(lvlSummaryScript.nextLevelToLoad);
	}	
	
}
