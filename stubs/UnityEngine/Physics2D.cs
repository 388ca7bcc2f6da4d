// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System;

namespace UnityEngine;

// Queries only, computed over the colliders in the scene; nothing is simulated.
public static class Physics2D
{
    // Every layer but Ignore Raycast (2).
    public const int DefaultRaycastLayers = ~(1 << 2);

    // A ray that starts inside a collider hits it at its start; a zero direction tests the point.
    public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
    {
        var best = new RaycastHit2D { distance = float.PositiveInfinity };
        float length = direction.magnitude;
        Vector2 step = length > 0 ? new Vector2(direction.x / length, direction.y / length) : Vector2.zero;
        foreach (var gameObject in Engine.scene)
        {
            var collider = gameObject.GetComponent<Collider2D>();
            if (collider == null || !collider.enabled || !gameObject.activeInHierarchy || (layerMask & (1 << gameObject.layer)) == 0)
                continue;
            Bounds box = collider.bounds;
            float near = 0, far = distance;
            if (Slab(origin.x, step.x, box.min.x, box.max.x, ref near, ref far) && Slab(origin.y, step.y, box.min.y, box.max.y, ref near, ref far) && near < best.distance)
                best = new RaycastHit2D { collider = collider, distance = near, point = new Vector2(origin.x + step.x * near, origin.y + step.y * near) };
        }
        return best;
    }

    // Collisions are not simulated, so there is nothing to ignore.
    public static void IgnoreLayerCollision(int layer1, int layer2)
    {
    }

    // Narrows [near, far] to where the ray lies between low and high on one axis.
    static bool Slab(float start, float step, float low, float high, ref float near, ref float far)
    {
        if (step == 0)
            return start >= low && start <= high;
        float t1 = (low - start) / step, t2 = (high - start) / step;
        near = Math.Max(near, Math.Min(t1, t2));
        far = Math.Min(far, Math.Max(t1, t2));
        return near <= far;
    }
}
