/*
 * Every frame, shows the next button if the saved "Lives" count is above zero, and the buy-lives
 * button otherwise; exactly one of them is active.
 */
using UnityEngine;

[System.Serializable]
public class buttonActive : MonoBehaviour
{
	public Transform nxtbtn;
	public Transform buylivesbtn;

	public virtual void  Update ()
	{
		int lives = PlayerPrefs.GetInt("Lives");
		if(lives > 0)
		{
			nxtbtn.active = true;
			buylivesbtn.active = false;
		}
		else
		{
			nxtbtn.active = false;
			buylivesbtn.active = true;
		}
	}
}
