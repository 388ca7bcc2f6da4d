// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

// Screen and world points map one to one; nothing is rendered.
public class Camera : Behaviour
{
    public float orthographicSize = 5;

    // The camera tagged MainCamera.
    public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

    public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    public Vector3 WorldToScreenPoint(Vector3 position) => position;
}
