/*
 * Builds in code the objects, components and field values of one claw-mining level, and returns a
 * Level whose fields point at its main scripts so a driver can read their state and call them
 * without looking anything up. Build nests objects through Child, which parents each new object
 * and zeroes its local position, and fills texture arrays through Textures. Item adds collectables
 * to the same world, and the instance helpers act as a player's input by waiting on the claw's
 * swing and then clicking a world point through Engine.
 */
using StandIn;
using UnityEngine;

// One claw-mining level, built as its scene would hold it: the objects under the names the scripts Find, their
// components and the fields a scene sets. Textures, sounds and prefabs are blank placeholders. The claw hangs from
// the rope (Empty_rope, whose localScale.y grows as it is let out), the rope from the swinging cannon handle, and
// the handle from the cart (cannon_holder). The ground is below y 1.23 (a click there fires the claw); above 1.68
// a click moves the cart.
public class Level
{
    /// <summary>
    /// Each field holds a script that Build attaches, so callers reach values such as
    /// rope.clawRelease or claw.item directly.
    /// </summary>
    public Camera camera;
    public FadeInMainCamera fade;
    public Arrow arrow;
    public cart_move cart;
    public CanonHandle handle;
    public Scale rope;
    public ClawWorking claw;
    public miner_man_sprite miner;
    public PauseGame pause;
    public ScoreBar scoreBar;
    public GameObject ground;

    /// <summary>
    /// Only targetScore and startTime come from the caller and go straight into the ScoreBar; every
    /// other value is fixed here, including a waitTime of 4 seconds.
    /// </summary>
    public static Level Build(int targetScore = 50, int startTime = 60)
    {
        var level = new Level();
        var numbers = Textures("number", 10);

        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.transform.position = new Vector3(0, -2.5f, -10);
        level.camera = cam.AddComponent<Camera>();
        // At y -2.5 with an orthographic half-height of 7, the camera sees y from -9.5 up to 4.5,
        // which covers the cart at 2.5 and the pause button at 3.5.
        level.camera.orthographicSize = 7;
        var fadeTexture = new GameObject("Fade").AddComponent<GUITexture>();
        // Alpha 0 makes the fade overlay start fully transparent.
        fadeTexture.color = new Color(0, 0, 0, 0);
        level.fade = cam.AddComponent<FadeInMainCamera>();
        level.fade.fadeTexture = fadeTexture;

        var holder = new GameObject("cannon_holder");
        holder.transform.position = new Vector3(0, 2.5f, 0);
        holder.AddComponent<Renderer>();
        level.cart = holder.AddComponent<cart_move>();
        level.cart.sl = holder.AddComponent<Selective_cols_rows_playing_spriteSheet>();
        level.cart.audioMoveCart = holder.AddComponent<AudioSource>();
        level.cart.audioCartBrake = holder.AddComponent<AudioSource>();
        level.cart.audioCartSmooth = holder.AddComponent<AudioSource>();
        level.cart.min = -4;
        level.cart.max = 4;
        Child("cart0", holder).AddComponent<Animation>();
        // cart0 is fetched back by name, so this line depends on a new object being findable
        // through GameObject.Find as soon as it is created.
        GameObject.Find("cart0").AddComponent<Cart_Animations>();
        Child("cover", holder).AddComponent<Animation>();
        GameObject.Find("cover").AddComponent<Cover_Anim>();

        var indicator = Engine.Prefab("arrow");
        indicator.AddComponent<Collider>().isTrigger = true;
        indicator.AddComponent<Arrow_Destroy>();
        level.arrow = cam.AddComponent<Arrow>();
        level.arrow.object1 = indicator;
        level.arrow.cart = holder;

        var miner = new GameObject("miner_man");
        miner.AddComponent<Renderer>();
        level.miner = miner.AddComponent<miner_man_sprite>();
        level.miner.spriteScript = miner.AddComponent<Selective_cols_rows_playing_spriteSheet>();

        var handle = Child("cannon_handle", holder);
        level.handle = handle.AddComponent<CanonHandle>();
        level.handle.cart = holder;
        var ropeObject = Child("Empty_rope", handle);
        Child("rope", ropeObject).AddComponent<Renderer>();
        Child("RopePice", handle).AddComponent<Renderer>();
        Child("Laser", handle).AddComponent<Renderer>();

        var claw = Child("claw", ropeObject);
        claw.tag = "Claw";
        // A local y of -1 puts the claw one rope-scale unit below Empty_rope, so before any
        // rotation a rope y scale of 3 hangs it 3 units down.
        claw.transform.localPosition = new Vector3(0, -1, 0);
        claw.transform.localScale = new Vector3(1, 0.1f, 1);
        claw.AddComponent<Collider>().isTrigger = true;
        var clawSound = claw.AddComponent<AudioSource>();
        // Collectable_Holder sits half a unit below the claw's origin, in the claw's local space.
        Child("Collectable_Holder", claw).transform.localPosition = new Vector3(0, -0.5f, 0);
        level.claw = claw.AddComponent<ClawWorking>();
        level.claw.source = clawSound;
        // The clips carry only names: "poison" at index 0 and "collect" at index 1.
        level.claw.audioSourceArr = new[] { new AudioClip { name = "poison" }, new AudioClip { name = "collect" } };
        var popUp = Engine.Prefab("score_pop_up");
        popUp.AddComponent<TextMesh>();
        level.claw.fontPopUp = popUp.transform;
        level.claw.dustEffect = Engine.Prefab("dust");
        level.claw.dustEffectSmall = Engine.Prefab("dust_small");

        level.rope = ropeObject.AddComponent<Scale>();
        level.rope.ropeTex = Textures("rope", 6);
        level.rope.steelRope = Textures("steel_rope", 6);
        level.rope.claw_r = Child("c_h_r", claw);
        level.rope.claw_l = Child("c_h_l", claw);
        level.rope.cannonBlast = Child("cannon_blast", handle);
        level.rope.cannonBlast.SetActive(false);
        level.rope.clawFire = ropeObject.AddComponent<AudioSource>();
        level.rope.clawReturn = ropeObject.AddComponent<AudioSource>();
        level.rope.clawReturnFast = ropeObject.AddComponent<AudioSource>();

        var pauseButton = new GameObject("Pause");
        pauseButton.transform.position = new Vector3(9, 3.5f, -1);
        pauseButton.AddComponent<Renderer>();
        pauseButton.AddComponent<Collider>();
        pauseButton.AddComponent<AudioSource>();
        pauseButton.AddComponent<AudioSource>();
        level.pause = pauseButton.AddComponent<PauseGame>();
        level.pause.pauseScreen = new GameObject("pause_screen").transform;
        level.pause.pauseScreen.active = false;

        new GameObject("Timer").AddComponent<Renderer>();
        var scores = new GameObject("Score and Time Controller");
        level.scoreBar = scores.AddComponent<ScoreBar>();
        level.scoreBar.targetScore = targetScore;
        level.scoreBar.startTime = startTime;
        level.scoreBar.waitTime = 4;
        level.scoreBar.noTextures = numbers;
        // Digits creates target_score0 to target_score3, actual_score0 to actual_score3, and time0
        // and time1, each with a Renderer, under the score object.
        level.scoreBar.tarScoreNos = Digits("target_score", scores, 4);
        level.scoreBar.actScoreNos = Digits("actual_score", scores, 4);
        level.scoreBar.timeNo = Digits("time", scores, 2);
        level.scoreBar.goalFillBar = Child("goal_fill", scores).transform;
        level.scoreBar.timeBeep = scores.AddComponent<AudioSource>();
        level.scoreBar.timeOver = scores.AddComponent<AudioSource>();
        level.scoreBar.timeUp = Engine.Prefab("TimeUp").transform;

        new GameObject("Game Delay").AddComponent<GameDelay>();

        level.ground = new GameObject("ground");
        level.ground.transform.position = new Vector3(0, -2.5f, 2);
        level.ground.transform.localScale = new Vector3(30, 20, 1);
        level.ground.AddComponent<Collider>();
        return level;
    }

    // A collectable lying in the mine: tagged as the claw's script expects, with its mass and drag.
    public static GameObject Item(string name, Vector3 position, float mass, float drag = 0, string tag = "Static Collectable")
    {
        var item = new GameObject(name) { tag = tag };
        item.transform.position = position;
        item.AddComponent<Collider>();
        var body = item.AddComponent<Rigidbody>();
        body.mass = mass;
        body.drag = drag;
        return item;
    }

    // Waits, as a player does, until the start delay is over and the swinging claw points straight down.
    public void WaitForClawDown()
    {
        // The 4.2 threshold sits 0.2 s past the ScoreBar waitTime of 4. localRotation.z is the
        // quaternion's z component, about sin(angle/2), so a limit of 0.03 allows roughly 3.4
        // degrees either side of straight down.
        Engine.RunUntil(() => Time.time > 4.2f && Mathf.Abs(handle.transform.localRotation.z) < 0.03f, 10);
    }

    /// <summary>
    /// The z coordinate is fixed at 0, so only x and y choose where the click lands.
    /// </summary>
    public void ClickGround(float x, float y) { Engine.Click(new Vector3(x, y, 0)); }

    // Fires the claw as a player does: waits for it to point down, then clicks the ground.
    public void FireClaw() { WaitForClawDown(); ClickGround(-3, -3); }

    /// <summary>
    /// The parent is set before the zero local position, so the child starts at its parent's
    /// origin; a child of cannon_holder, for example, starts at world (0, 2.5, 0).
    /// </summary>
    static GameObject Child(string name, GameObject parent)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = Vector3.zero;
        return child;
    }

    /// <summary>
    /// Returns the container, so Digits("time", scores, 2) gives a "time" object with the children
    /// time0 and time1.
    /// </summary>
    static Transform Digits(string name, GameObject parent, int count)
    {
        var digits = Child(name, parent);
        for (int i = 0; i < count; i++) Child(name + i, digits).AddComponent<Renderer>();
        return digits.transform;
    }

    /// <summary>
    /// Each texture is 1x1 and named by its index, so Textures("rope", 6) yields rope0 to rope5.
    /// </summary>
    static Texture2D[] Textures(string name, int count)
    {
        var textures = new Texture2D[count];
        for (int i = 0; i < count; i++) textures[i] = new Texture2D(1, 1) { name = name + i };
        return textures;
    }
}
