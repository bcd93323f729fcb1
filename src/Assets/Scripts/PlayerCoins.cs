/*
 * Shows the stored Coins preference in this object's GUIText, rereading it every frame so changes
 * made elsewhere appear at once.
 */
using UnityEngine;

public class PlayerCoins : MonoBehaviour
{
	 public int coins;
	
	public virtual void Awake () {
    coins = PlayerPrefs.GetInt("Coins");
	}
	
	public virtual void Update () {
		coins = PlayerPrefs.GetInt("Coins");
		guiText.text = coins.ToString();
	}
}
