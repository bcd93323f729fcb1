/*
 * Store button that sends the player to the current stage's store scene, or to gmcardboard when
 * the fromCardboard preference was set. Start reads the stage name and number from preferences and
 * clears fromCardboard once read, so the flag applies to a single visit.
 */
using UnityEngine;

public class RedirectTOLevelIncomplete : Store_button_click
{
	public string currentStageName;
	public int currentStageNumber;
	public bool fromCardboard;
	
	public override void Start () {
		base.Start();
		currentStageName = PlayerPrefs.GetString("CurrentScene");
		currentStageNumber = PlayerPrefs.GetInt(currentStageName);
		fromCardboard = PlayerPrefs.GetInt("fromCardboard", 0) == 0?false:true;
		if (fromCardboard) PlayerPrefs.SetInt("fromCardboard", 0);
	}	

    public override void OnMouseDown () {
		base.OnMouseDown ();
		renderer.material.SetFloat("_Blend",1);
	}

	public override void OnMouseUp () {
        base.OnMouseUp ();
		renderer.material.SetFloat("_Blend",0);
        if (fromCardboard)
            Application.LoadLevel("gmcardboard");
        else {
            // Leaving through the stage_summary_incomplete scene costs one life.
            if (Application.loadedLevelName.Equals("stage_summary_incomplete")) PlayerPrefs.SetInt("Lives", PlayerPrefs.GetInt("Lives")-1);
            // The scene name is the stage name, "_store " and the number; for example, stage
            // "cave" at number 3 loads "cave_store 3".
            Application.LoadLevel(currentStageName+"_store "+currentStageNumber);
        }
	}	
}
