/// <summary>
/// LoadScene plays a scene transition as a coroutine that yields once per frame. It moves the main
/// camera forward along z, then raises fadeTexture's alpha, and finally loads nextLevel when that
/// is not null.
/// </summary>
[System.Serializable]
public class LoadLevel : UnityEngine.MonoBehaviour
{
    public string nextLevel;
    public UnityEngine.GUITexture fadeTexture;
    internal float fadeSpeed = 0.5f;
    public float i;
    public virtual System.Collections.IEnumerator LoadScene(string nxtLevel)
    {
        UnityEngine.MonoBehaviour.print("Scene load called");
        nextLevel = nxtLevel;
        i = 0; 
        // i grows by 0.1 each frame and is added to z each frame, so the camera speeds up. About
        // 40 frames move it roughly 0.1 + 0.2 + ... + 4.0 ≈ 82 units.
        while (i < 4)
        {
            i = i + 0.1f;
            UnityEngine.MonoBehaviour.print("in for ");                   
            UnityEngine.Vector3 cameraPosition = UnityEngine.Camera.main.transform.position;
            cameraPosition.z = cameraPosition.z + i;
            UnityEngine.Camera.main.transform.position = cameraPosition;
            yield return null;
        }

        i = 0; 
        // Alpha follows the same growing pattern. About 60 frames add 0.001, 0.002 and so on, for
        // a total rise of roughly 1.8.
        while (i <= 0.06f)
        {
            i = i + 0.001f;
            UnityEngine.Color fadeColor = fadeTexture.color;
            fadeColor.a = fadeColor.a + i;
            fadeTexture.color = fadeColor;
            yield return null;
        }

        if (nextLevel != null)
        {
            UnityEngine.Application.LoadLevel(nextLevel);
        }
    }

    public virtual void Main()
    {
    }
}
