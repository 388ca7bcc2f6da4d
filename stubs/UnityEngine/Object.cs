// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

// Base of engine objects; a destroyed object compares equal to null, as in the engine.
public class Object
{
    public string name;
    internal bool destroyed;

    static bool IsNull(Object o) => (object)o == null || o.destroyed;

    public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);
    public override bool Equals(object other) => base.Equals(other);
    public override int GetHashCode() => base.GetHashCode();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = Instantiate(original);
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }

    // Copies the object with its children and components into the scene; references inside the
    // copy are pointed at the copy's own parts.
    public static GameObject Instantiate(GameObject original)
    {
        var map = new Dictionary<Object, Object>();
        var copy = CopyTree(original, null, map);
        copy.name = original.name + "(Clone)";
        foreach (var part in map.Values)
        {
            if (!(part is MonoBehaviour))
                continue;
            for (var type = part.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.GetValue(part) is Object target && map.TryGetValue(target, out var own))
                        field.SetValue(part, own);
                }
            }
        }
        return copy;
    }

    static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
    {
        var copy = (GameObject)original.MemberwiseClone();
        map[original] = copy;
        copy.components = new List<Component>();
        foreach (var part in original.components)
        {
            var own = (Component)part.MemberwiseClone();
            own.gameObject = copy;
            if (own is Behaviour behaviour)
                behaviour.awoken = behaviour.started = false;
            copy.components.Add(own);
            map[part] = own;
        }
        copy.transform = (Transform)map[original.transform];
        copy.transform.children = new List<Transform>();
        copy.transform.parent = null;
        copy.transform.SetParent(parent);
        Engine.scene.Add(copy);
        foreach (var child in original.transform.children)
            CopyTree(child.gameObject, copy.transform, map);
        return copy;
    }

    // Takes a game object and its children out of the scene.
    public static void Destroy(Object obj)
    {
        if (!(obj is GameObject gameObject))
            return;
        gameObject.transform.SetParent(null);
        Engine.Remove(gameObject);
        gameObject.destroyed = true;
    }
}
