/*
 * On release, clears the material's "_Blend" float, disables the ScoreBar on "Score and Time
 * Controller" and shows giveUpScreen; GiveUpNo reverses the last two steps.
 */
using UnityEngine;

[System.Serializable]
public class GiveUp : Store_button_click
{

    // Use this for initialization
    public Transform giveUpScreen;
    public GiveUp()
    {
    }
    public override void Start()
    {
        base.Start();
    }

    public override void OnMouseDown()
    {
        base.OnMouseDown();
    }

    public override void OnMouseUp()
    {
        base.OnMouseUp();

        renderer.material.SetFloat("_Blend", 0);
        ScoreBar getScript = (ScoreBar)GameObject.Find("Score and Time Controller").GetComponent(typeof(ScoreBar));
        if (getScript)
            getScript.enabled = false;
        giveUpScreen.active = true;

    }
}
