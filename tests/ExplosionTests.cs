/*
 * Builds explosives with Explosive, which gives each a renderer, collider, audio source and the
 * scrap and explosion prefabs, then fires a level's claw into them and reads back the rope, the
 * claw's item and the explosives' alpha. The dynamite test places a Dynamites button and clicks it
 * while the claw holds an item.
 */
using StandIn;
using UnityEngine;
using Xunit;

// Dynamite and explosions (MineExplosion, TNTBarrelExplosion, lava_anim_spriteSheet, Throwdynamite).
public class ExplosionTests : GameTest
{
    static T Explosive<T>(string name, Vector3 position) where T : MineExplosion
    {
        var go = new GameObject(name);
        go.transform.position = position;
        go.AddComponent<Renderer>();
        go.AddComponent<Collider>();
        go.AddComponent<AudioSource>();
        var mine = go.AddComponent<T>();
        mine.mineScrap = Engine.Prefab("scrap").transform;
        mine.tntExplosionSprite = Engine.Prefab("explosion").transform;
        return mine;
    }

    [Fact]
    public void AMineThatMeetsTheClawBlowsUpItsNeighboursAndHooksItsScrap()
    {
        // The mine sits on the claw's line with a nugget 1.2 to its right and a barrel tagged
        // Explodable 1.2 to its left.
        var mine = Explosive<MineExplosion>("mine", new Vector3(0, -5, 0));
        var nugget = Level.Item("gold_nugget", new Vector3(1.2f, -5, 0), 50);
        var barrel = Explosive<TNTBarrelExplosion>("barrel", new Vector3(-1.2f, -5, 0));
        barrel.tag = "Explodable";
        var level = Level.Build();
        level.FireClaw();
        Assert.True(Engine.RunUntil(() => level.claw.item, 10));

        // Hitting the mine puts a scrap clone on the claw, sets rope speed to 24 and starts the
        // return at once; the mine and barrel turn fully transparent, the nugget goes on the next
        // frame and both explosives within a second.
        Assert.Equal("scrap(Clone)", level.claw.item.name);
        Assert.Same(level.claw.transform, level.claw.item.parent);
        Assert.Equal(24, level.rope.speed);
        Assert.False(level.rope.clawRelease);
        Assert.True(level.rope.returningClaw);
        Assert.Equal(0, mine.renderer.material.color.a);
        Assert.Equal(0, barrel.renderer.material.color.a);
        Engine.Frame();
        Assert.True(nugget == null);
        Engine.RunSeconds(1);
        Assert.True(mine == null && barrel == null);
    }

    [Fact]
    public void ALavaBarrelBecomesExplodableAfterItsDelayAndExplodesAtTheClaw()
    {
        PlayerPrefs.SetInt("PlaySfxAudio", 1);
        var level = Level.Build();
        var lava = Explosive<lava_anim_spriteSheet>("lava_barrel", new Vector3(0, -5, 0));
        lava.gameObject.AddComponent<Selective_cols_rows_playing_spriteSheet>();
        level.FireClaw();
        // Right after firing the barrel is still tagged Lava Static, its sound is 4 to 5 seconds
        // in, and within a second it is tagged Explodable.
        Assert.Equal("Lava Static", lava.tag);
        Assert.InRange(lava.audio.time, 4, 5);
        Assert.True(Engine.RunUntil(() => lava.CompareTag("Explodable"), 1));
        Assert.True(Engine.RunUntil(() => level.claw.item, 10));

        Assert.Equal("scrap(Clone)", level.claw.item.name);
        Assert.Equal(0, lava.renderer.material.color.a);
    }

    [Fact]
    public void AThrownDynamiteDestroysTheItemOnTheClaw()
    {
        PlayerPrefs.SetInt("Dynamites", 3);
        var button = new GameObject("Dynamites") { tag = "Power Up" };
        button.transform.position = new Vector3(-8, -8, -1);
        button.AddComponent<Collider>();
        button.AddComponent<Throwdynamite>().dynamitePrefab = Engine.Prefab("dynamite").transform;
        var nugget = Level.Item("gold_nugget", new Vector3(0, -5, 0), 50);
        var rock = Level.Item("big_rock", new Vector3(0, 0.8f, 0), 100, drag: 135);
        var level = Level.Build();
        // A tap while the rope is still short throws nothing, and the next grab can still be blown up.
        level.FireClaw();
        Assert.True(Engine.RunUntil(() => level.claw.item, 10));
        Engine.Click(button.transform.position);
        Assert.True(Engine.RunUntil(() => !level.rope.returningClaw && rock.transform.parent == null, 5));
        Object.Destroy(rock);
        Engine.RunSeconds(1);
        level.FireClaw();
        Assert.True(Engine.RunUntil(() => level.claw.item, 10));
        Engine.Click(button.transform.position);
        Assert.True(Engine.RunUntil(() => nugget == null, 2));

        // Only the second click used a dynamite, taking the count from 3 to 2.
        Assert.Equal(2, PlayerPrefs.GetInt("Dynamites"));
        Assert.Equal(24, level.rope.speed);
    }
}
