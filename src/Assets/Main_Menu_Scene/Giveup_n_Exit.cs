/*
 * On release, takes the scene name from nextBtnScript and stores 1 under that name and 0 under
 * name + "_total" in PlayerPrefs, matching the keys CreatePlayerScoreVariables seeds. It then
 * loads "select_stage_ori".
 */
using UnityEngine;

[System.Serializable]
public class Giveup_n_Exit : Store_button_click {
    public RedirectTOLevel nextBtnScript;
    public string currScene;
    public Giveup_n_Exit()
    { 
    }
	// Use this for initialization
	public override void Start () {
        base.Start();
	}
	
    public override void OnMouseDown()
    {
        base.OnMouseDown();
        
    }
	public override void OnMouseUp () {

		base.OnMouseUp();
        currScene = nextBtnScript.currentSceneName;
		PlayerPrefs.SetInt(currScene,1);
		PlayerPrefs.SetInt(currScene+"_total",0);
		Application.LoadLevel("select_stage_ori");
	}
}
