using StandIn;
using UnityEngine;
using Xunit;

// The older rope-segment claw (cannon_move, cannon_move_clam, move_cart, move_old_test): after the start
// delay a click below y 1.23 fires the claw and lays rope segments, the claw brings back a "Static Collectable"
// and scores its mass; a click above moves the cart.
public class OldClawTests : GameTest
{
    readonly GameObject cart, handle, rest, rope;
    readonly cannon_move_clam claw;

    // The cart at y 3 holds the cannon handle, which swings about its local y (world z, the cart being turned 90
    // about x) and points the claw down at angle 0. The claw rests at claw_ref; rope segments are laid at claw_ref.
    public OldClawTests()
    {
        MainCamera(new Vector3(0, 0, -10));
        var ground = new GameObject("ground");
        // A wide collider behind the scene at z 2 gives clicks something to land on away from any
        // item.
        ground.transform.position = new Vector3(0, 0, 2);
        ground.transform.localScale = new Vector3(20, 20, 1);
        ground.AddComponent<Collider>();

        cart = new GameObject("cart");
        cart.transform.position = new Vector3(0, 3, 0);
        cart.transform.rotation = Quaternion.Euler(90, 0, 0);
        cart.AddComponent<Renderer>();
        var mover = cart.AddComponent<move_cart>();
        mover.obj = cart.transform;
        mover.sl = cart.AddComponent<Selective_cols_rows_playing_spriteSheet>();
        handle = Child("cannon_handle", cart, 0);
        var cannon = handle.AddComponent<cannon_move>();
        rest = Child("claw_ref", handle, 0.5f);
        var clawObject = Child("claw_old", handle, 0.5f);
        // A trigger collider, so the claw senses items without pushing them.
        clawObject.AddComponent<Collider>().isTrigger = true;
        clawObject.AddComponent<AudioSource>();
        rope = Child("rope", clawObject, 0);
        rope.AddComponent<Renderer>();
        Child("obj_ref", clawObject, 0.5f);
        claw = clawObject.AddComponent<cannon_move_clam>();
        // Three rope textures are supplied for the claw's rope.
        claw.ropeTextures = new Texture[] { new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1) };
        claw.cannon_han = handle;
        claw.claw_r = Child("c_h_r", clawObject, 0);
        claw.claw_l = Child("c_h_l", clawObject, 0);
        claw.rope = rope;
        claw.r_r = rest;
        claw.sl = mover.sl;
        claw.grabSpriteSheet = Engine.Prefab("grab").transform;
        claw.throwDynamite = Engine.Prefab("Dynamites").AddComponent<Throwdynamite>();
        mover.cn = cannon;
        cannon.c = claw;
        cannon.cart = mover;
        cannon.rope = rope;

        // The score bar that the claw scores through; it reads a ClawWorking named "claw" (unused here).
        new GameObject("claw").AddComponent<ClawWorking>().enabled = false;
        var bar = claw.scoreBar = new GameObject("Score and Time Controller").AddComponent<ScoreBar>();
        // Ten digit textures, four digits each for the target and actual score, and two for the
        // time.
        bar.noTextures = new Texture2D[10];
        bar.tarScoreNos = Digits(4);
        bar.actScoreNos = Digits(4);
        bar.timeNo = Digits(2);
        bar.goalFillBar = new GameObject("goal_fill").transform;
    }

    static GameObject Child(string name, GameObject parent, float z)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = new Vector3(0, 0, z);
        return child;
    }

    static Transform Digits(int count)
    {
        var digits = new GameObject("digits");
        for (int i = 0; i < count; i++) Child("digit", digits, 0).AddComponent<Renderer>();
        return digits.transform;
    }

    static GameObject Item(float mass)
    {
        // The claw brings back only items with this tag, and their mass is what is scored.
        var item = new GameObject("gold") { tag = "Static Collectable" };
        item.transform.position = new Vector3(0, -3, 0);
        item.AddComponent<Collider>();
        item.AddComponent<Rigidbody>().mass = mass;
        return item;
    }

    // Waits until the handle swings straight down, then clicks the ground away from the item.
    void Fire()
    {
        // The quaternion's y below 0.03 keeps the handle within about 3.4 degrees of straight
        // down; 4 s passes the start delay.
        Engine.RunUntil(() => Time.time > 4 && Mathf.Abs(handle.transform.localRotation.y) < 0.03f, 10);
        Engine.Click(new Vector3(3, -3, 0));
    }

    [Fact]
    public void TheClawFiresCatchesTheNuggetAndScoresIt()
    {
        var gold = Item(30);
        Fire();
        // The item is destroyed once it has been brought back and scored.
        Assert.True(Engine.RunUntil(() => gold == null, 10));
        Assert.Equal(30, PlayerPrefs.GetInt("StageScore"));
    }

    [Fact]
    public void Firing()
    {
        // A click 1 s in comes before the start delay, so the claw stays at rest.
        Engine.RunSeconds(1);
        Engine.Click(new Vector3(3, -3, 0));
        Engine.RunSeconds(1);
        Assert.True(claw.transform.position == rest.transform.position);

        Fire();
        Engine.RunSeconds(1);
        float y = claw.transform.position.y;
        // After 1 s of flight the claw is between y -2 and 0, with 2 to 5 segments laid between it
        // and y 2.5.
        Assert.InRange(y, -2, 0);
        Assert.InRange(rope.transform.childCount, 2, 5);
        foreach (Transform segment in rope.transform.GetComponentsInChildren(typeof(Transform)))
            Assert.InRange(segment.position.y, y, 2.5f);
    }

    [Fact]
    public void Catching()
    {
        var gold = Item(30);
        Fire();
        Assert.True(Engine.RunUntil(() => claw.ret, 10));
        // On the way back the caught item hangs from the claw.
        Assert.Equal(claw.transform, gold.transform.parent);
        Assert.True(Engine.RunUntil(() => gold == null, 10));
        Engine.Frame();
        // Back at rest, every rope segment has been removed.
        Assert.InRange(Vector3.Distance(claw.transform.position, rest.transform.position), 0, 0.1f);
        Assert.Equal(0, rope.transform.childCount);
        // The static score adds across catches, 30 + 20 = 50, and is written to StageScore.
        Assert.Equal(30, cannon_move_clam.score);

        gold = Item(20);
        Fire();
        Assert.True(Engine.RunUntil(() => gold == null, 10));
        Assert.Equal(50, cannon_move_clam.score);
        Assert.Equal(50, PlayerPrefs.GetInt("StageScore"));
    }

    [Fact]
    public void Cart()
    {
        var old = new GameObject("old_cart").AddComponent<move_old_test>();
        old.obj = old.transform;
        old.moveTime = 1;
        Engine.RunSeconds(4.5f);
        // A click above y 1.23 moves the cart and does not fire the claw.
        Engine.Click(new Vector3(4, 4, 0));
        Engine.RunSeconds(3);
        Assert.InRange(cart.transform.position.x, 2, 4);
        // The cart moves only along x and keeps its height of 3.
        Assert.Equal(3, cart.transform.position.y);
        Assert.True(claw.transform.position == rest.transform.position);
        // With a moveTime of 1 the old cart has reached x 4, to three decimals, within 3 s.
        Assert.Equal(4, old.transform.position.x, 3);
    }
}
