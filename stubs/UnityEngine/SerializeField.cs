// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System;

namespace UnityEngine;

// Marks a private field that the scene sets.
[AttributeUsage(AttributeTargets.Field)]
public class SerializeField : Attribute
{
}
