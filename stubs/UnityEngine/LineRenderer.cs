// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

// Holds the line's points; nothing is drawn.
public class LineRenderer : Component
{
    public float startWidth;
    public float endWidth;
    Vector3[] positions = new Vector3[0];

    public int positionCount
    {
        get => positions.Length;
        set => System.Array.Resize(ref positions, value);
    }

    public void SetPosition(int index, Vector3 position) => positions[index] = position;
    public Vector3 GetPosition(int index) => positions[index];
}
