// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine;

public static class RectTransformUtility
{
    // Screen and world points are the same here, so every point lies on the plane.
    public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
    {
        worldPoint = screenPoint;
        return true;
    }
}
