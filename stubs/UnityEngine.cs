// Stand-in for the Unity engine: only what the scripts and their host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    List<Transform> children = new();
    /// <summary>
    /// Stored as separate fields here, unlike Unity, where position follows from localPosition and
    /// the parents.
    /// </summary>
    public Vector3 position, localPosition;
    public Quaternion rotation;
    public Transform GetChild(int index) => children[index];
    public void SetParent(Transform parent) => parent.children.Add(this);
}

public class GameObject
{
    internal List<Component> components = new();
    public Transform transform { get; }
    public GameObject() => transform = AddComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public void SendMessage(string methodName) =>
        components.ForEach(c => c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null));
}

public class Animator : Component
{
    Dictionary<string, int> integers = new();
    public void SetInteger(string name, int value) => integers[name] = value;
    public int GetInteger(string name) => integers.GetValueOrDefault(name);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        t = Math.Clamp(t, 0, 1);
        return new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
}

public record struct Quaternion(Vector3 eulerAngles)
{
    /// <summary>
    /// Keeps the angles as given, unlike Unity, whose eulerAngles reads -90 back as 270.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
}

public static class Time { public static float time; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
