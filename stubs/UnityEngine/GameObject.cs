// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    internal List<Component> components = new List<Component>();
    public Transform transform;
    public string tag = "Untagged";
    public int layer;
    public bool activeSelf = true;

    // A new object is placed in the current scene.
    public GameObject(string name = "New Game Object")
    {
        this.name = name;
        transform = Attach(new Transform());
        Engine.scene.Add(this);
    }

    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        // UI parts carry a RectTransform in place of the plain Transform.
        if ((typeof(T).IsSubclassOf(typeof(EventSystems.UIBehaviour)) || typeof(T) == typeof(Canvas)) && !(transform is RectTransform))
        {
            var rect = new RectTransform { position = transform.position, rotation = transform.rotation, localScale = transform.localScale };
            var parent = transform.parent;
            transform.SetParent(null);
            foreach (var child in transform.children.ToList())
                child.SetParent(rect);
            components.Remove(transform);
            transform = Attach(rect);
            transform.SetParent(parent);
        }
        return Attach(new T());
    }

    T Attach<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : class => GetComponents<T>().FirstOrDefault();

    public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

    public static GameObject FindWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

    // Delivers a message by name to every script on the object, as the engine does for collisions,
    // triggers, mouse and drag events.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components.ToList())
            Engine.Call(component, methodName, value);
    }
}
