// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

// Holds the wind's force; it pushes nothing.
public class AreaEffector2D : Behaviour
{
    public float forceMagnitude;
    public float forceAngle;
}
