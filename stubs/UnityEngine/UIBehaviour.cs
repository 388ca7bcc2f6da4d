// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine.EventSystems;

// Base of the UI parts; an object given one has a RectTransform.
public class UIBehaviour : MonoBehaviour
{
}
