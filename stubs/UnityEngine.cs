// Stand-in for the Unity engine: only what the game's scripts and example/ call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name { get; set; }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => (T)(object)gameObject.components.Find(component => component is T);
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 position;
}

public class GameObject : Object
{
    internal List<Component> components = new();
    public Transform transform = new();
    public bool activeSelf { get; private set; } = true;

    public Component AddComponent(Type type)
    {
        Component component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T AddComponent<T>() => (T)(object)AddComponent(typeof(T));
    public void SetActive(bool value) => activeSelf = value;

    // Private ones too, as the engine calls them.
    public void SendMessage(string methodName)
    {
        // Components without the method are skipped silently here, while Unity's SendMessage by
        // default logs an error when nothing receives it.
        foreach (Component component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
        }
    }
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
}

public struct Ray
{
    public Vector3 origin, direction;
}

// Perspective, 800 x 600 pixels, looking along +z at a screen 520 pixels away.
public class Camera : Component
{
    public static Camera main;

    public Ray ScreenPointToRay(Vector3 position)
    {
        Vector3 d = new Vector3(position.x - 400, position.y - 300, 520);
        return new Ray { origin = transform.position, direction = d * (1 / MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z)) };
    }
}

// The caller sets the mouse and the button down this frame (-1 for none).
public static class Input
{
    public static Vector3 mousePosition;
    public static int mouseButtonDown = -1;
    public static bool GetMouseButtonDown(int button) => button == mouseButtonDown;
}

public enum ForceMode
{
    Acceleration
}

/// <summary>
/// AddForce changes velocity at once here, while Unity applies an added force only at the next
/// physics step.
/// </summary>
public class Rigidbody : Component
{
    public Vector3 velocity;
    public void Sleep() => velocity = new Vector3();
    // An acceleration, applied over one physics step of 0.02 s.
    public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force * 0.02f;
}

public static class Random
{
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
}

public class Sprite : Object
{
}

public class AudioSource : Component
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public static class PlayerPrefs
{
    /// <summary>
    /// Kept in memory only, whereas Unity saves PlayerPrefs between runs.
    /// </summary>
    static Dictionary<string, int> values = new();

    public static int GetInt(string key) => values.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => values[key] = value;
}
