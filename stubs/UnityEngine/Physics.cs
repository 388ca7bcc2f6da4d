// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

// 3D physics is not simulated.
public static class Physics
{
    public static void IgnoreLayerCollision(int layer1, int layer2)
    {
    }
}
