// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System;
using System.IO;

namespace UnityEngine;

public static class Application
{
    // The folder StreamingAssets beside the running program; a test may point it at a copy.
    public static string streamingAssetsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets");

    public static bool quitRequested;

    public static void Quit()
    {
        quitRequested = true;
    }
}
