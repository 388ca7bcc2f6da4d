// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System.Collections.Generic;

namespace UnityEngine;

// Position, rotation and scale are kept as set; a parent does not move its children.
public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 localScale = new Vector3(1, 1, 1);
    public Transform parent { get; internal set; }
    internal List<Transform> children = new List<Transform>();

    public void SetParent(Transform newParent, bool worldPositionStays = true)
    {
        parent?.children.Remove(this);
        parent = newParent;
        newParent?.children.Add(this);
    }

    public void SetAsLastSibling()
    {
        parent?.children.Remove(this);
        parent?.children.Add(this);
    }
}
