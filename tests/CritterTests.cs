/*
 * Tests single critter scripts on objects built by Critter, reading movement back through
 * transform positions and scale, and animation through Cell, the material's texture offset that
 * marks the sprite-sheet cell on show. Tests that need the claw build a level and place the
 * critter on the claw's line; several call Engine.Reset midway to run a second scene with fresh
 * prefs.
 */
using System;
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

// Critters and what they do when the claw or a collectable meets them; collectables' values.
public class CritterTests : GameTest
{
    // A critter as a level holds it: tagged, a trigger collider, a body, a sound and the sprite sheet its script plays.
    static T Critter<T>(string name, float x, float y, string tag = "Critter") where T : Component
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y, 0);
        go.AddComponent<Collider>().isTrigger = true;
        go.AddComponent<Rigidbody>();
        go.AddComponent<Renderer>();
        go.AddComponent<AudioSource>();
        go.AddComponent<Selective_cols_rows_playing_spriteSheet>().enabled = false;
        return go.AddComponent<T>();
    }

    static Selective_cols_rows_playing_spriteSheet Sheet(Component c) { return c.GetComponent<Selective_cols_rows_playing_spriteSheet>(); }
    static Vector2 Cell(Component c) { return c.renderer.material.mainTextureOffset; }
    static GameObject Gold(float x, float y) { return Level.Item("gold", new Vector3(x, y, 0), 10); }

    // The player fires the level's claw straight down through x 0 (example/Level.cs).
    [Fact]
    public void TheClawGrabsAPacingSpiderThatStopsAndScoresItsMass()
    {
        var level = Level.Build();
        var spider = Critter<Spider>("spider", 0, -3);
        // The spider paces between x 0.4 and -0.4, across the claw's line.
        spider.startPoint = 0.4f;
        spider.endPoint = -0.4f;
        spider.rigidbody.mass = 15;
        Engine.RunSeconds(0.5f);
        // By half a second the spider has flipped its scale x, which shows it is pacing before the
        // claw fires.
        Assert.True(spider.transform.localScale.x < 0);
        level.FireClaw();
        Assert.True(Engine.RunUntil(() => spider.transform.parent, 5));
        var at = spider.transform.localPosition;
        // Once held, it keeps the same position relative to the claw for five frames, so its own
        // pacing has stopped.
        Engine.Frames(5);
        Assert.True(spider.transform.localPosition == at);
        Assert.True(Cell(spider).y > 0.2f);
        Assert.True(Engine.RunUntil(() => !spider, 5));
        // The grabbed spider scores its mass of 15.
        Assert.Equal(15, PlayerPrefs.GetInt("StageScore"));
    }

    [Fact]
    public void MoveCritterPacesBetweenItsTwoPoints()
    {
        var critter = Critter<MoveCritter>("critter", 1, 0);
        // Starting at x 1 with end points at 2 and -2, it heads for 2 first and is near 1.5 after
        // half a second, about one unit per second.
        critter.startPoint = 2;
        critter.endPoint = -2;
        Engine.RunSeconds(0.5f);
        Assert.InRange(critter.transform.position.x, 1.45f, 1.55f);
        Vector2 cell = Cell(critter);
        // On reaching x 2 it flips its scale and heads back, so half a second later it is near 1.5
        // again and its cell has changed.
        Assert.True(Engine.RunUntil(() => critter.transform.localScale.x < 0, 1));
        Assert.InRange(critter.transform.position.x, 1.95f, 2);
        Engine.RunSeconds(0.5f);
        Assert.InRange(critter.transform.position.x, 1.45f, 1.55f);
        Assert.True(Cell(critter) != cell);
    }

    [Fact]
    public void BadgerWaitsEatsACollectableAndIsGrabbed()
    {
        var level = Level.Build();
        var badger = Critter<Badger>("badger", -0.6f, -3);
        var gold = Gold(1, -3);
        // The badger stays at x -0.6 for 3.9 seconds, and only within the next second is the gold
        // at x 1 gone.
        Engine.RunSeconds(3.9f);
        Assert.Equal(-0.6f, badger.transform.position.x);
        Assert.True(Engine.RunUntil(() => !gold, 1));
        level.FireClaw();
        // When the claw takes the badger its collider is switched off, and a frame later its sheet
        // shows the cell at offset 0.6, 0.25.
        Assert.True(Engine.RunUntil(() => !badger.collider.enabled, 5));
        Engine.Frame();
        Assert.True(Cell(badger) == new Vector2(0.6f, 0.25f));
    }

    [Fact]
    public void WithPestSprayTheSpiderIsInactiveAndTheClawFadesItOut()
    {
        PlayerPrefs.SetInt("pest_spray", 1);
        var level = Level.Build();
        var spider = Critter<Spider>("spider", 0, -3);
        spider.startPoint = 0.4f;
        spider.endPoint = -0.4f;
        Engine.Frame();
        Assert.Equal("InactiveSpider", spider.tag);
        level.FireClaw();
        // The claw does not take it: it stays unparented while its alpha falls, and it is
        // destroyed within three seconds.
        Assert.True(Engine.RunUntil(() => spider.renderer.material.color.a < 1, 5));
        Assert.Null(spider.transform.parent);
        Assert.True(Engine.RunUntil(() => !spider, 3));
    }

    [Fact]
    public void PiranhaAndAttackingFishEatLooseCollectables()
    {
        new GameObject("Empty_rope");
        var piranha = Critter<PiranhaFish>("piranha", -5, 0);
        piranha.colCount = piranha.rowCount = piranha.runningTotalCells = 4;
        var bait = Gold(-5, 0);
        var fish = Critter<Fish>("fish", 5, 0);
        fish.colCount = fish.rowCount = fish.runningTotalCells = fish.attackTotalCells = 4;
        fish.canAttack = true;
        var prey = Gold(5.8f, 0);
        // After 0.2 seconds the attacking fish has eaten the gold 0.8 units ahead and ended near
        // (5.8, 0.5), while the gold on the piranha lasts until the next 0.2 seconds.
        Engine.RunSeconds(0.2f);
        Assert.True(bait);
        Assert.False(prey);
        Assert.True(Vector3.Distance(fish.transform.position, new Vector3(5.8f, 0.5f, 0)) < 0.1f);
        Engine.RunSeconds(0.2f);
        Assert.False(bait);
    }

    [Fact]
    public void AGrabbedGhostRecoloursTheOthers()
    {
        Texture blue = new Texture(), red = new Texture();
        // Equal min and max pin each ghost's bounds to one point, at its x and y -3; each starts
        // with mass 3.
        ghost_anim_spriteSheet Ghost(float x, string tag)
        {
            var g = Critter<ghost_anim_spriteSheet>("ghost", x, -3, tag);
            g.minX = g.maxX = x;
            g.minY = g.maxY = -3;
            g.bluetexture = blue;
            g.redtexture = red;
            g.rigidbody.mass = 3;
            return g;
        }
        Level Scene()
        {
            Engine.Reset();
            return Level.Build();
        }

        var level = Scene();
        Ghost(0, "BlueGhost");
        ghost_anim_spriteSheet far = Ghost(6, "RedGhost"), near = Ghost(-3, "RedGhost");
        level.FireClaw();
        // Grabbing the blue ghost at x 0 turns the red ghost at -3 blue, with the blue texture and
        // double mass, 3 to 6, while the red one at 6 stays red.
        Assert.True(Engine.RunUntil(() => near.tag == "BlueGhost", 5));
        Assert.Same(blue, near.renderer.material.mainTexture);
        Assert.Equal(6, near.rigidbody.mass);
        Assert.Equal("RedGhost", far.tag);

        level = Scene();
        Ghost(0, "RedGhost");
        var blues = new[] { Ghost(6, "BlueGhost"), Ghost(-3, "BlueGhost") };
        level.FireClaw();
        // With the colours swapped, grabbing the red ghost turns both blue ghosts red, the far one
        // included.
        Assert.True(Engine.RunUntil(() => blues[0].tag == "RedGhost", 5));
        Assert.All(blues, g => Assert.Same(red, g.renderer.material.mainTexture));
        Assert.Equal("RedGhost", blues[1].tag);
    }

    [Fact]
    public void ClamOpensAfterItsRandomWaitAndShowsItsPearl()
    {
        var clam = Critter<Clam_Sprite>("Clam", 0, 0, "Untagged");
        clam.spriteSheet = Sheet(clam);
        clam.source = clam.audio;
        clam.audioClipArr = new AudioClip[2];
        var pearl = Critter<Pearl>("pearl", 0, 0, "Untagged");
        pearl.spriteSheet = Sheet(pearl);
        pearl.transform.parent = clam.transform;
        Engine.Frame();
        // On the first frame the pearl is hidden and the closed clam is tagged as a static
        // collectable.
        Assert.False(pearl.gameObject.activeSelf);
        Assert.Equal("Static Collectable", clam.tag);
        Assert.True(Engine.RunUntil(() => pearl.gameObject.activeSelf, 10));
        Assert.InRange(Time.time, 3, 9);
        Assert.Equal("Untagged", clam.tag);
        // Shown, the pearl sits at world (0, 0.2, 0.2), above and behind the clam at the origin,
        // and the clam loses its collectable tag.
        Assert.True(pearl.transform.position == new Vector3(0, 0.2f, 0.2f));
        Engine.Frame();
        Assert.True(Cell(pearl) != Vector2.zero);

        // The pearl shimmers between still frames, one every three seconds, and again once the clam shows it anew.
        Assert.True(Engine.RunUntil(() => Cell(pearl).x == 0, 3.1f));
        // After reaching cell x 0 it holds offset x 2 for the next fifty frames, then the pearl
        // hides within two seconds and shows again within ten.
        for (int i = 0; i < 50; i++) { Engine.Frame(); Assert.Equal(2, Cell(pearl).x); }
        Assert.True(Engine.RunUntil(() => !pearl.gameObject.activeSelf, 2));
        Assert.True(Engine.RunUntil(() => pearl.gameObject.activeSelf, 10));
        Assert.True(Engine.RunUntil(() => Cell(pearl).x == 0, 3.1f));
    }

    [Fact]
    public void BilbyAndFrogStopForTheClawAndMonkeysDropADiamondAtTheBottom()
    {
        var level = Level.Build();
        var frog = Critter<Frog>("frog", 0, -2, "Untagged");
        frog.spriteSheet = Sheet(frog);
        var bilby = Critter<Bilby>("bilby", 0, -4);
        bilby.startPoint = 0.4f;
        bilby.endPoint = -0.4f;
        level.FireClaw();
        // While the claw holds the bilby it stops pacing, and the frog keeps one cell, with y
        // below 0.34, for half a second.
        Assert.True(Engine.RunUntil(() => bilby.transform.parent, 5));
        Vector3 at = bilby.transform.localPosition;
        Vector2 frogCell = Cell(frog);
        Engine.RunSeconds(0.5f);
        Assert.True(bilby.transform.localPosition == at);
        Assert.True(Cell(frog) == frogCell);
        Assert.True(frogCell.y < 0.34f);

        Engine.Reset();
        var gem = Engine.Prefab("gem_1-hd");
        gem.AddComponent<Collider>();
        var diamond = Engine.Prefab("diamond");
        diamond.AddComponent<Collider>();
        var climber = Critter<monkey_move>("monkey", -10, 0);
        climber.dimondprefab = gem.transform;
        var mover = Critter<monkeymov>("monkey", 10, 0);
        mover.dimondprefab = diamond.transform;
        mover.source = mover.audio;
        mover.audioSourceArr = new AudioClip[2];
        foreach (var m in new Critter[] { climber, mover })
        {
            m.startPoint = 0.5f;
            m.endPoint = -1;
            m.spriteSheetPlay = Sheet(m);
        }
        // Each monkey drops its item one unit to its left: -10 gives -11, 10 gives 9.
        Assert.True(Engine.RunUntil(() => GameObject.Find("gem_1-hd(Clone)") && GameObject.Find("diamond(Clone)"), 8));
        Assert.Equal(-11, GameObject.Find("gem_1-hd(Clone)").transform.position.x);
        Assert.Equal(9, GameObject.Find("diamond(Clone)").transform.position.x);

        // A gem already beside it, found before the monkey's own collider: no second one is dropped.
        Engine.Reset();
        // The gem placed at (-11, -1) stands where the climber would drop its own, and after three
        // seconds no clone has been created.
        Level.Item("gem_1-hd", new Vector3(-11, -1, 0), 10);
        climber = Critter<monkey_move>("monkey", -10, 0);
        climber.dimondprefab = Engine.Prefab("gem_1-hd").transform;
        climber.startPoint = 0.5f;
        climber.endPoint = -1;
        climber.spriteSheetPlay = Sheet(climber);
        Engine.RunSeconds(3);
        Assert.Null(GameObject.Find("gem_1-hd(Clone)"));
    }

    [Fact]
    public void CritterDestroyerDestroysCrittersThatEnterIt()
    {
        var destroyer = new GameObject("destroyer");
        destroyer.transform.position = new Vector3(1.5f, 0, 0);
        destroyer.AddComponent<Collider>().isTrigger = true;
        destroyer.AddComponent<CritterDestroyer>();
        var bilby = Critter<Bilby>("bilby", 0, 0);
        var gold = Gold(2, 0);
        // The bilby survives the first frame and is destroyed within a second of entering the
        // trigger at x 1.5, while the gold at x 2, not a critter, remains.
        Engine.Frame();
        Assert.True(bilby);
        Assert.True(Engine.RunUntil(() => !bilby, 1));
        Assert.True(gold);
    }

    [Fact]
    public void CollectableValuesBySizeAndMysteryBagMass()
    {
        var log = new StringWriter();
        var stdout = Console.Out;
        // Console output is captured so the values each StaticCollectable prints can be checked,
        // then restored.
        Console.SetOut(log);
        foreach (Size s in Enum.GetValues(typeof(Size))) new GameObject("gold").AddComponent<StaticCollectable>().size = s;
        Engine.Frame();
        Console.SetOut(stdout);
        // Each size prints matching value and weight lines, 10, 20, 30 and 40 among them.
        foreach (var v in new[] { 10, 20, 30, 40 }) Assert.Contains("value " + v + Environment.NewLine + "weight " + v, log.ToString());

        Rigidbody Bag() { var b = new GameObject("bag"); b.AddComponent<MysteryBag>(); return b.AddComponent<Rigidbody>(); }
        var plain = Bag();
        Engine.Frame();
        // Clover puts only the next bag in the 500 to 749 mass range; it resets the pref to 0, so
        // the bag after is back in 275 to 424.
        PlayerPrefs.SetInt("clover", 1);
        Rigidbody lucky = Bag(), after = Bag();
        Engine.Frame();
        Assert.InRange(plain.mass, 275, 424);
        Assert.InRange(lucky.mass, 500, 749);
        Assert.InRange(after.mass, 275, 424);
        Assert.Equal(0, PlayerPrefs.GetInt("clover"));
        // Every bag's drag is a tenth of its mass.
        Assert.All(new[] { plain, lucky, after }, b => Assert.Equal(b.mass / 10, b.drag));
    }
}
