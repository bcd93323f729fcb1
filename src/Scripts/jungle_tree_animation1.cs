/// <summary>
/// Switches a tree's sprite between a five-cell run at 10 fps and a single still cell. Update
/// starts the coroutine for the current state every frame. Each coroutine flips play one second
/// after it starts, so each state lasts about a second.
/// </summary>
[System.Serializable]
public class jungle_tree_animation1 : UnityEngine.MonoBehaviour
{
    public Selective_cols_rows_playing_spriteSheet spriteSheet;
    public bool play = true;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (play)
        {
            spriteSheet.SetSpriteAnimation(1, 5, 0, 0, 5, 10);
            StartCoroutine_Auto(wait());
        }
        else
        {
            spriteSheet.SetSpriteAnimation(1, 5, 0, 0, 1, 1);
            StartCoroutine_Auto(wait1());
        }
    }

    public virtual System.Collections.IEnumerator wait()
    {
        yield return new UnityEngine.WaitForSeconds(1);
        play = false;
    }

    public virtual System.Collections.IEnumerator wait1()
    {
        yield return new UnityEngine.WaitForSeconds(1);
        play = true;
    }

    public virtual void Main()
    {
    }
}
