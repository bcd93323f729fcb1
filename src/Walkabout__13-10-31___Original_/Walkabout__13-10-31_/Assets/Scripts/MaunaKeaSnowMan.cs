/*
 * Steps a sprite sheet through a four-by-four grid of (i, j) cells, holding each cell for 6
 * seconds. Update feeds the current cell to SetSpriteAnimation on every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MaunaKeaSnowMan : MonoBehaviour
{
    public Selective_cols_rows_playing_spriteSheet spriteScript;
    public bool playAnim;
    public MaunaKeaSnowMan() { playAnim = true; }

    public int i;
    public int j;

    public void Start() { spriteScript = (Selective_cols_rows_playing_spriteSheet)this.GetComponent(typeof(Selective_cols_rows_playing_spriteSheet)); StartCoroutine(PlayAnimation()); }

    public void Update()
    {
        if (playAnim)
        {
            spriteScript.SetSpriteAnimation(5, 4, i, j, 1, 1);
        }
        else
        {
            StartCoroutine(PlayAnimation());
        }
    }

    //*** Starting here is the coroutine for animation sequence ***

    public IEnumerator PlayAnimation()
    {
                    // Between cells, playAnim goes false and straight back to true, so Update only
                    // sees false after the last of the 16 cells. Update then starts a new run that
                    // begins again at i 0, j 0, making a 96-second loop.
                    for (i = 0; i <4; i++)
                    {
                        for (j = 0; j< 4; j++)
                        {
                            playAnim = true;
                            yield return new WaitForSeconds(6);
                            playAnim = false;
                        }
                    }
    }
}
