// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

public struct RaycastHit2D
{
    public Collider2D collider;
    public Vector2 point;
    public float distance;
}
