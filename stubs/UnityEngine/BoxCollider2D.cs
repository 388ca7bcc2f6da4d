// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

// Its bounds come from its size and the transform's position and scale.
public class BoxCollider2D : Collider2D
{
    public Vector2 size = new Vector2(1, 1);

    public override Bounds bounds => new Bounds(transform.position, new Vector3(size.x * transform.localScale.x, size.y * transform.localScale.y));
}
