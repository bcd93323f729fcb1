/*
 * Freezes play for about four seconds at level start. Start finds the cart_move, Scale,
 * ClawWorking and Arrow scripts and the pause button by object name. After a brief wait it
 * disables them, then re-enables them four seconds later. Each named object must exist, or the
 * lookups fail.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameDelay : MonoBehaviour {
    public cart_move cart_move_script;
    public Scale ropeScript;
    public ClawWorking clawWorking;
    public Arrow moveIndicatorScript;
    public GameObject pauseButton;
    public GameDelay()
    {
    }
    // Use this for initialization
    public virtual IEnumerator Start()
    {
        cart_move_script = (cart_move)GameObject.Find("cannon_holder").GetComponent(typeof(cart_move));
        ropeScript = (Scale)GameObject.Find("Empty_rope").GetComponent(typeof(Scale));
        clawWorking = (ClawWorking)GameObject.Find("claw").GetComponent(typeof(ClawWorking));
        moveIndicatorScript = (Arrow)GameObject.Find("Main Camera").GetComponent(typeof(Arrow));
        pauseButton = GameObject.Find("Pause");
        yield return new WaitForSeconds(0.01f);
        cart_move_script.enabled = false;
        ropeScript.enabled = false;
        clawWorking.enabled = false;
        moveIndicatorScript.enabled = false;
        pauseButton.collider.enabled = false;
        yield return new WaitForSeconds(4);
        // The pause collider is re-enabled first, in the same frame as the four scripts.
        pauseButton.collider.enabled = true;
        cart_move_script.enabled = true;
        ropeScript.enabled = true;
        clawWorking.enabled = true;
        moveIndicatorScript.enabled = true;

    }
}
