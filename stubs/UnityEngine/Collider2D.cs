// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

public abstract class Collider2D : Behaviour
{
    public abstract Bounds bounds { get; }
}
