using System;
using UnityEngine;

/// <summary>
/// The start: registers the scene builders, loads main1 and plays the commands read from standard
/// input, one a line, until its end or quit.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.Boot("main1");
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            Commands.Run(line);
    }
}
