// Stand-in for Unity: the members this mod calls. AddComponent runs Awake, as the engine does.
using System.Reflection;

namespace UnityEngine;

public static class Application
{
    public static bool isBatchMode => Environment.GetCommandLineArgs().Contains("-batchmode");
}

public class GameObject
{
    internal readonly List<Component> components = [];

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        // Only a non-public Awake found on T runs here; Unity would also call OnEnable.
        typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        return component;
    }
}

public class Component
{
    public static implicit operator bool(Component exists) => exists != null;

    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component;
