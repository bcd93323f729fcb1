/*
 * Plays the "LeftBar Move" clip forward when the left mouse button goes down and backward when it
 * is released, so the bar moves out and back.
 */
using UnityEngine;

[System.Serializable]
public class PlayLeftBarsAnimation : MonoBehaviour
{
    // Update is called once per frame
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            animation["LeftBar Move"].speed = 1.0f;
            animation.Play("LeftBar Move");
        }
        if (Input.GetMouseButtonUp(0))
        {
            animation["LeftBar Move"].speed = -1.0f;
            animation.Play("LeftBar Move");
        }
    }

    public virtual void Main()
    {
    }
}
