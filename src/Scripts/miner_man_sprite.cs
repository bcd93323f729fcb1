/// <summary>
/// Chooses the miner's sprite animation each frame from the rope, claw and cart components that
/// Start finds by object name. Update first starts at most one timing coroutine: ropeDown when the
/// claw is released, CollectObject when the claw has collected something, or IdleSprite while the
/// cart is idle. These coroutines switch bool flags on and off over time. Update then makes one
/// SetSpriteAnimation call for each flag that is set, in a fixed order, so when several flags are
/// set the later calls come after the earlier ones.
/// </summary>
[System.Serializable]
public class miner_man_sprite : UnityEngine.MonoBehaviour
{
    public Selective_cols_rows_playing_spriteSheet spriteScript;
    public Scale ropeScript;
    public ClawWorking clawScript;
    public cart_move cartMove;
    public bool waitPlay;
    public bool waitPlay2;
    public bool resetIdeal;
    public bool heavy;
    public bool poisonAttack;
    public bool throwDinamite;
    public bool objectCollected;
    public bool playOnce = true;
    public bool canThrowDynamite = true;
    public virtual void Start()
    {
        // Needs objects named "Empty_rope", "claw" and "cannon_holder" that carry these
        // components; if one is missing, Start throws.
        ropeScript = (Scale)UnityEngine.GameObject.Find("Empty_rope").GetComponent(typeof(Scale));
        clawScript = (ClawWorking)UnityEngine.GameObject.Find("claw").GetComponent(typeof(ClawWorking));
        cartMove = (cart_move)UnityEngine.GameObject.Find("cannon_holder").GetComponent(typeof(cart_move));
        // Setting playIdle lets the idle branch run from the first frame.
        cartMove.playIdle = true;
    }

    public virtual void Update()
    {
        if (ropeScript.clawRelease)
        {
            if (playOnce == true)
            {
                StartCoroutine_Auto(ropeDown());
            }
        }
        else if (clawScript.collected == true && !objectCollected)
        {
            StartCoroutine_Auto(CollectObject());
        }
        else
        {
            // resetIdeal stops restarts: IdleSprite sets it at once and clears it after 3 seconds,
            // and only then can a new idle cycle start.
            if (cartMove.playIdle == true && !resetIdeal)
            {
                StartCoroutine_Auto(IdleSprite());
            } 
        }
        
		if (heavy)
            spriteScript.SetSpriteAnimation(9, 6, 4, 0, 12, 11);

        if (poisonAttack)
            spriteScript.SetSpriteAnimation(9, 6, 2, 2, 4, 4);

        if (throwDinamite)
            spriteScript.SetSpriteAnimation(9, 6, 3, 0, 6, 6);

        if (objectCollected)
            spriteScript.SetSpriteAnimation(9, 6, 1, 0, 4, 8);
        
        if (waitPlay && cartMove.playIdle == true)
        {
            spriteScript.SetSpriteAnimation(9, 6, 1, 4, 1, 1);
        }
        
        if (waitPlay2 && cartMove.playIdle == true)
        {
            spriteScript.SetSpriteAnimation(9, 6, 1, 5, 4, 8);
        }

        if (ropeScript.clawRelease == true && playOnce == false)
        {
            spriteScript.SetSpriteAnimation(9, 6, 0, 0, 6, 6);
        }
        if (ropeScript.returningClaw && canThrowDynamite == true)
        {
            spriteScript.SetSpriteAnimation(9, 6, 5, 4, 4, 12);
        }
    }

    public virtual System.Collections.IEnumerator IdleSprite()
    {
        // One idle cycle shows a single cell for 2 s, then a four-cell run at 8 fps for 1 s, then
        // turns waitPlay back on.
        resetIdeal = true;
        waitPlay = true;
        yield return new UnityEngine.WaitForSeconds(2);
        waitPlay = false;
        waitPlay2 = true;
        yield return new UnityEngine.WaitForSeconds(1);
        waitPlay2 = false;
        waitPlay = true;
        resetIdeal = false;
    }

    public virtual System.Collections.IEnumerator ropeDown()
    {
        // Clearing playOnce stops ropeDown from being started again for one second and turns on
        // the release animation below.
        playOnce = false;
        yield return new UnityEngine.WaitForSeconds(1);
        playOnce = true;
    }

    public virtual System.Collections.IEnumerator CollectObject()
    {
        // Shows the collected animation for half a second, with resetIdeal blocking idle restarts,
        // then turns both idle flags on.
        waitPlay = false;
        waitPlay2 = false;
        resetIdeal = true;
        objectCollected = true;
        yield return new UnityEngine.WaitForSeconds(0.5f);
        objectCollected = false;
        resetIdeal = false;
        waitPlay = true;
        waitPlay2 = true;
    }

    public virtual void Main()
    {
    }
}
