/*
 * Saves the current level number under the current scene's name, both read at start from
 * nextBtnScript, then loads the stage select scene.
 */
using UnityEngine;

[System.Serializable]
public class Save_n_Exit : Store_button_click
{
	public RedirectTOLevel nextBtnScript;
	public string currLevel;
	public int currLevelNo;
	public override void Start () 
	{
		base.Start();
		currLevel = nextBtnScript.currentSceneName;
		currLevelNo = nextBtnScript.currentLevel;
	}
	
	public override void OnMouseDown()
	{
	base.OnMouseDown();
	}
	
	public override void OnMouseUp()
	{
		base.OnMouseUp();
		PlayerPrefs.SetInt(currLevel, currLevelNo);
		Application.LoadLevel("select_stage_ori");
	}
}
