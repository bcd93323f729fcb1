/*
 * Animates a sprite component on this object by stepping frame index i. PlayAnimation holds i for
 * a while, then advances it by two and sets playAnim false. Update passes i to SetSpriteAnimation
 * on each frame, and once playAnim is false it starts the next run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MaunaKeaVolcanoPool3 : MonoBehaviour
{
    public Selective_cols_rows_playing_spriteSheet spriteScript;
    public int spritePlay;

    public MaunaKeaVolcanoPool3() { playAnim = true; }

    public void Start() { i = spritePlay; spriteScript = (Selective_cols_rows_playing_spriteSheet)this.GetComponent(typeof(Selective_cols_rows_playing_spriteSheet)); StartCoroutine(PlayAnimation()); }
    public int i;
    public bool playAnim;

    public void Update()
    {
        if (playAnim)
        {
            spriteScript.SetSpriteAnimation(1, 8, i, 0, 1, 1);
        }
        else
        {
            StartCoroutine(PlayAnimation());
        }
    }

    public IEnumerator PlayAnimation()
    {

        //cycle through bubbling at first
        if (i % 2 == 0)
        {
            playAnim = true;
            yield return new WaitForSeconds(0.2f);
            playAnim = false;
            i += 2;

            // Even frames hold 0.2 s each and wrap at 8, so spritePlay 2 gives 2, 4, 6, 2.
            if (i >= 8)
            {
                i = spritePlay;
            }
        }

        //cycles through tap tap tap posing at very end
        if (i % 2 == 1)
        {
            playAnim = true;
            yield return new WaitForSeconds(0.4f);
            playAnim = false;
            i += 2;
            // Odd frames hold 0.4 s and wrap at 5, so spritePlay 1 gives 1, 3, 1.
            if (i >= 5)
            {
                i = spritePlay;
            }
        }
    }
}
