// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine.UI;

public class InputField : EventSystems.UIBehaviour
{
    public string text = "";
}
