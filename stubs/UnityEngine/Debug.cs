// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System;

namespace UnityEngine;

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
