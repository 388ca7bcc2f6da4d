// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

// A collision as the host reports it: the other object and the relative speed.
public class Collision2D
{
    public GameObject gameObject;
    public Vector2 relativeVelocity;
}
