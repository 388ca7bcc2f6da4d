// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System;

namespace UnityEngine;

public static class Mathf
{
    public const float Infinity = float.PositiveInfinity;

    public static float Abs(float f) => Math.Abs(f);
    public static float Round(float f) => (float)Math.Round(f);
    public static int RoundToInt(float f) => (int)Math.Round(f);
}
