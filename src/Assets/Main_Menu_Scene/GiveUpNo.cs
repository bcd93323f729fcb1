/*
 * Pressing sets "_Blend" to 1. Releasing sets it back to 0, re-enables the ScoreBar that GiveUp
 * disabled and hides giveupScreen.
 */
using UnityEngine;

[System.Serializable]
public class GiveUpNo : Store_button_click
{

    // Use this for initialization
    public Transform giveupScreen;
    public GiveUpNo()
    {
    }
    public override void Start()
    {
        base.Start();
    }

    public override void OnMouseDown()
    {
        base.OnMouseDown();
        renderer.material.SetFloat("_Blend", 1);

    }

    public override void OnMouseUp()
    {
        base.OnMouseUp();
        renderer.material.SetFloat("_Blend", 0);
        ScoreBar getScript = (ScoreBar)GameObject.Find("Score and Time Controller").GetComponent(typeof(ScoreBar));
        if (getScript)
            getScript.enabled = true;
        giveupScreen.active = false;

    }
}
