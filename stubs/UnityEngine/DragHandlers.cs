// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine.EventSystems;

// The drag messages the engine sends to a UI object.
public interface IBeginDragHandler
{
    void OnBeginDrag(PointerEventData eventData);
}

public interface IDragHandler
{
    void OnDrag(PointerEventData eventData);
}

public interface IEndDragHandler
{
    void OnEndDrag(PointerEventData eventData);
}
