// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System.Collections.Generic;

namespace UnityEngine;

// Set by the host for one frame; Engine.Step spends the keys, buttons and scroll.
public static class Input
{
    public static Vector3 mousePosition;
    public static readonly HashSet<string> keysDown = new HashSet<string>();
    public static readonly HashSet<int> buttonsDown = new HashSet<int>();
    public static readonly HashSet<int> buttonsUp = new HashSet<int>();
    public static float scroll;

    public static bool GetKeyDown(string name) => keysDown.Contains(name);
    public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);
    public static bool GetMouseButtonUp(int button) => buttonsUp.Contains(button);
    public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? scroll : 0;
}
