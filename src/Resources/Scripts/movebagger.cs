/*
 * Animates a sprite sheet by shifting the main texture's offset. With fps 10 and 22 columns in one
 * row, at 3.05 s the index is 30 mod 22 = 8, which gives offset x 8/22 and y 0.
 */
using UnityEngine;

[System.Serializable]
public class movebagger : MonoBehaviour {
    public int rows = 1;
    public int columns = 22;
    public float fps = 10f;
    void  Update ()
    {
        int index = (int) (Time.time * fps);
        index = index % (columns * rows);
        Vector2 size = new Vector2 (1.0f/ columns, 1.0f / rows);
        int uIndex = index % columns;
        int vIndex = index / columns;
        Vector2 offset = new Vector2 (uIndex * size.x , 1.0f - size.y - vIndex * size.y);
        renderer.material.SetTextureOffset ("_MainTex",offset);
        renderer.material.SetTextureScale ("_MainTex",size);
    }
}
