using System;

// The start: does the engine's part for one claw-mining level (see Level.cs).
public static class Program
{
    public static void Main()
    {
        Console.WriteLine("Walkabout: one claw-mining level on the stand-in engine");
    }
}
