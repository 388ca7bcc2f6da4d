// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine.EventSystems;

public class PointerEventData
{
    public GameObject pointerEnter;
    public Vector2 position;
    public Camera pressEventCamera;
}
