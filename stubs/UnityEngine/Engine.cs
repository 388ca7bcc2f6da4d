// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine;

// The engine's calls into scripts, driven by the host: the scene's objects and the frame step.
public static class Engine
{
    public static readonly List<GameObject> scene = new List<GameObject>();

    // Holds an object and its children as an asset outside the scene, for Instantiate to copy.
    public static GameObject Prefab(GameObject gameObject)
    {
        Remove(gameObject);
        return gameObject;
    }

    internal static void Remove(GameObject gameObject)
    {
        scene.Remove(gameObject);
        foreach (var child in gameObject.transform.children)
            Remove(child.gameObject);
    }

    // Empties the scene, as loading another scene does.
    public static void Clear()
    {
        foreach (var gameObject in scene)
            gameObject.destroyed = true;
        scene.Clear();
    }

    // One frame: Awake once, Start before the first Update, then Update, on active objects only;
    // then the frame's input is spent.
    public static void Step()
    {
        foreach (var script in Live())
        {
            if (!script.awoken && Live(script))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
        }
        foreach (var script in Live())
        {
            if (!script.started && Live(script))
            {
                script.started = true;
                Call(script, "Start");
            }
        }
        foreach (var script in Live())
        {
            if (script.started && Live(script))
                Call(script, "Update");
        }
        Input.keysDown.Clear();
        Input.buttonsDown.Clear();
        Input.buttonsUp.Clear();
        Input.scroll = 0;
    }

    static List<MonoBehaviour> Live() => scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(Live).ToList();

    static bool Live(MonoBehaviour script) => !script.gameObject.destroyed && script.enabled && script.gameObject.activeInHierarchy;

    internal static void Call(Component component, string methodName, object value = null)
    {
        var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method == null)
            return;
        try
        {
            method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
    }
}
