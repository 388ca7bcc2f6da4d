// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

// An image asset; the host makes blank ones with a name.
public class Sprite : Object
{
}
