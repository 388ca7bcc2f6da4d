// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine.UI;

public class Image : EventSystems.UIBehaviour
{
    public Sprite sprite;

    // Sprites have no pixel size here, so the image keeps its size.
    public void SetNativeSize()
    {
    }
}
