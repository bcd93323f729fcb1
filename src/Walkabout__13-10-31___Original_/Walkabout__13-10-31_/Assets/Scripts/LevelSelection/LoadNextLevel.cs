/*
 * A scene-switch button built on Store_button_click. Pressing it sets the material's _Blend to 1.
 * Releasing it resets _Blend and passes levelToLoad to a FadeInMainCamera on the main camera, or
 * loads the scene at once if that component is absent.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class LoadNextLevel : Store_button_click
{
    public  string levelToLoad;

    public void Start()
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
        var script = (FadeInMainCamera)Camera.main.GetComponent(typeof(FadeInMainCamera));
        // Unity's object test is false when GetComponent found nothing.
        if (script)
        {
            script.nextLevel = levelToLoad;
            script.fadeSpeed = 3;
            script.fadeOut = true;
        }
        else
        {
            Application.LoadLevel(levelToLoad);
        }
    }
}
