// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

// Base of the game's scripts; the engine calls their Awake, Start and Update and sends them messages.
public class MonoBehaviour : Behaviour
{
}
