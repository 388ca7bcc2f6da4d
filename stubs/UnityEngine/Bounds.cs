// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

// An axis-aligned box.
public struct Bounds
{
    public Vector3 center;
    public Vector3 size;

    public Bounds(Vector3 center, Vector3 size)
    {
        this.center = center;
        this.size = size;
    }

    public Vector3 min => center - size * 0.5f;
    public Vector3 max => center + size * 0.5f;

    // Grows the box to hold the other.
    public void Encapsulate(Bounds other)
    {
        Vector3 low = Vector3.Min(min, other.min), high = Vector3.Max(max, other.max);
        center = (low + high) * 0.5f;
        size = high - low;
    }
}
