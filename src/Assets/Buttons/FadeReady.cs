/*
 * Shows a "ready" object and then a "go" object by raising their material alpha and scale over a
 * few frames, then destroys both a second later. With debug set, both are shown at full alpha at
 * once and are not destroyed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FadeReady : MonoBehaviour
{

    // Use this for initialization
    public Transform ready;
    public Transform go;
    public bool debug;
    float i = 0.1f;
    public FadeReady()
    {
        i = 0.1f;
    }
    public virtual IEnumerator Start()
    {
        if (debug)
        {
            ready.renderer.material.color = new Color(ready.renderer.material.color.r,
                                                ready.renderer.material.color.g, ready.renderer.material.color.b,1);
            ready.localScale = ready.localScale + new Vector3(0.0001f, 0.0001f, 0.0001f);

            go.renderer.material.color = new Color(go.renderer.material.color.r,
                                      go.renderer.material.color.g, go.renderer.material.color.b, 1);
            go.localScale = go.localScale + new Vector3(0.01f, 0.01f, 0.01f);
        }
        else
        {
            // After 1.5 seconds, i steps from 0.1 by 0.01 until it reaches 0.2, which takes about
            // ten frames. Each frame adds the current i to alpha, so the added amounts are 0.1,
            // 0.11, 0.12 and so on.
            yield return new WaitForSeconds(1.5f);
            i = 0.1f;
            while (i < 0.2f)
            {





                ready.renderer.material.color = new Color(ready.renderer.material.color.r,
                                                ready.renderer.material.color.g, ready.renderer.material.color.b, ready.renderer.material.color.a + i);
                ready.localScale = ready.localScale + new Vector3(0.00001f, 0.00001f, 0.00001f);




                yield return null;
                i += 0.01f;

            }


       

            yield return new WaitForSeconds(0.5f);
            // i must be reset here: the first loop left it at 0.2 or more, and without the reset
            // the second loop would not run.
            i = 0.1f;

            while (i < 0.2f)
            {


                go.renderer.material.color = new Color(go.renderer.material.color.r,
                                          go.renderer.material.color.g, go.renderer.material.color.b, go.renderer.material.color.a + i);
                go.localScale = go.localScale + new Vector3(0.001f, 0.001f, 0.001f);


                yield return null;

                i += 0.01f;




            }
            Destroy(ready.gameObject, 1);
            Destroy(go.gameObject, 1);
        }
    }
}
