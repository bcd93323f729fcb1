/*
 * Declares score display settings and state as public fields only; this class contains no logic
 * that reads or updates them.
 */
using UnityEngine;

[System.Serializable]
public class ScoreKeepUp : MonoBehaviour
 {
    public Transform scoreBar;
    public float score;
    public float oldScore;
    public bool addScore = false;
    public float dt;
    public int incrScore;
 
    public Texture2D[] numberTextures;
    public int ones = 0;
    public int tens = 0;
    public int hundreds = 0;
    public GUITexture scoreNum;
    public int charWidth;
    public int charHeight; 
    public int  wid ;
	
 
  
	public virtual void  Main (){}
}
