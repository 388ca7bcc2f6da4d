// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

public class Collider2D : Behaviour
{
    public virtual Bounds bounds => new Bounds(transform.position, new Vector3(0, 0));
}
