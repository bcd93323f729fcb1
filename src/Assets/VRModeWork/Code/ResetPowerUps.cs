/*
 * On start, sets all eight power-up preferences to 0, including clover, which MysteryBag reads.
 */
using UnityEngine;

public class ResetPowerUps : MonoBehaviour
{
	
	public virtual void Start () {
		PlayerPrefs.SetInt("adrenaline", 0);
		PlayerPrefs.SetInt("clover", 0);
		PlayerPrefs.SetInt("laser_claw", 0);
		PlayerPrefs.SetInt("pest_spray", 0);
		PlayerPrefs.SetInt("rock_polish", 0);
		PlayerPrefs.SetInt("steel_cable", 0);
		PlayerPrefs.SetInt("strength", 0);
		PlayerPrefs.SetInt("time_bonus", 0);

	}	
}
