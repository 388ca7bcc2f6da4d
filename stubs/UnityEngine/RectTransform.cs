// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

// The transform of UI objects.
public class RectTransform : Transform
{
}
