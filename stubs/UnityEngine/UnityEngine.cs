// A plain stand-in for the Unity engine, holding only the members that the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original) => Instantiate(original, original.transform.position, Quaternion.identity);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
        copy.SetActive(original.activeSelf);
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform = copy.GetComponent<Transform>();
        copy.transform.position = position;
        return copy;
    }

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it only after the current frame's
    /// update loop, so Find returns null for it straight away.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class GameObject : Object
{
    public static readonly List<GameObject> scene = new();
    public string tag = "Untagged";
    public Transform transform;
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public bool activeSelf { get; private set; } = true;
    public void SetActive(bool value) => activeSelf = value;
    public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>
    /// Also finds inactive objects, unlike Unity's GameObject.Find, which returns only active ones.
    /// </summary>
    public static GameObject Find(string name) => scene.FirstOrDefault(o => o.name == name);
    public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(o => o.tag == tag);

    // Calls the method, public or private, on each script of the object; what a script throws is printed.
    public void SendMessage(string methodName, object value = null)
    {
        // Inactive objects get the message too, unlike Unity, which sends none to inactive
        // objects.
        foreach (var script in GetComponents<MonoBehaviour>())
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            try { method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (Exception e) { Console.WriteLine(e.InnerException ?? e); }
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public struct Bounds
{
    public Vector3 size;
}

public class Collider2D : Component
{
    public Bounds bounds;
}

public class Collision2D
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Collider2D collider => gameObject.GetComponent<Collider2D>();
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 up => new(0, 1);
    public static Vector2 right => new(1, 0);
    public Vector2 normalized => this * (1 / MathF.Sqrt(x * x + y * y));
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public override string ToString() => $"({x:0.##}, {y:0.##})";
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Quaternion
{
    public static Quaternion identity => default;
}

public struct Color
{
    public float r, g, b;
    public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
    public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##})";
}

// The colours that the host sets, evenly spaced from t = 0 to t = 1.
public class Gradient
{
    public Color[] colors;

    public Color Evaluate(float t)
    {
        float at = Math.Clamp(t, 0, 1) * (colors.Length - 1);
        int i = Math.Min((int)at, colors.Length - 2);
        Color from = colors[i], to = colors[i + 1];
        float f = at - i;
        return new(from.r + (to.r - from.r) * f, from.g + (to.g - from.g) * f, from.b + (to.b - from.b) * f);
    }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static bool quitRequested;
    public static void Quit() => quitRequested = true;
}

public static class Input
{
    public static readonly Dictionary<string, float> axes = new();
    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
}
