using System;
using StandIn;
using UnityEngine;

// The start: does the engine's part for one claw-mining level. It builds the level (Level.cs), seeds Random, runs
// frames past the start delay, clicks the ground to fire the claw at a gold nugget, prints what happens, lets the
// level timer run out and prints the level that the game asks the engine to load.
public static class Program
{
    public static void Main()
    {
        Engine.Reset(seed: 1);
        var level = Level.Build(targetScore: 50);
        var nugget = Level.Item("gold_nugget", new Vector3(0, -5, 0), mass: 50);

        level.WaitForClawDown();
        Console.WriteLine("t=" + Time.time.ToString("F2") + " click on the ground below the cart");
        level.ClickGround(-3, -3);

        bool fired = false, grabbed = false;
        Engine.RunUntil(() =>
        {
            if (!fired && level.rope.clawRelease) { fired = true; Console.WriteLine("t=" + Time.time.ToString("F2") + " the claw fires"); }
            if (!grabbed && level.claw.item) { grabbed = true; Console.WriteLine("t=" + Time.time.ToString("F2") + " the claw grabs " + level.claw.item.name); }
            return grabbed && !level.rope.returningClaw;
        }, 10);
        Console.WriteLine("t=" + Time.time.ToString("F2") + " the claw is back; nugget destroyed: " + (nugget == null));
        Console.WriteLine("StageScore " + PlayerPrefs.GetInt("StageScore"));

        Engine.RunUntil(() => Application.loadedLevelName != "", 90);
        Console.WriteLine("t=" + Time.time.ToString("F2") + " time is up; the game loads \"" + Application.loadedLevelName + "\"");
    }
}
