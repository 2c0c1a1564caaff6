using System;
using UnityEngine;

// The host's part: plays Unity's role and starts the game.
public static class Program
{
    public static int Main(string[] args)
    {
        Player.Reset();
        Player.Frame();
        Console.WriteLine("example: the engine stand-in ran frame " + Time.frameCount + "; the game's start comes later");
        return 0;
    }
}
