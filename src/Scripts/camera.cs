/// <summary>
/// Update checks each frame whether Escape was pressed; Start and Main are empty.
/// </summary>
[System.Serializable]
public class camera : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
        }
    }

    public virtual void Main()
    {
    }
}
