// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

// Holds its values; nothing moves it.
public class Rigidbody2D : Component
{
    public bool isKinematic;
    public bool simulated = true;
    public Vector2 velocity;
}
