using System;

// The host's part: plays Unity's role and starts the game.
public static class Program
{
    public static int Main(string[] args)
    {
        Console.WriteLine("example: the engine stand-in is not here yet");
        return 0;
    }
}
