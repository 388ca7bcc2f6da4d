using System;
using UnityEngine;

// The start: plays the engine's part for the game, one event a line on standard input.
class Program
{
    static void Main(string[] args)
    {
        var host = new Host(Array.IndexOf(args, "--web") >= 0);
        host.Load("TowerScene");
        host.Report();
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
            host.Handle(line);
    }
}
