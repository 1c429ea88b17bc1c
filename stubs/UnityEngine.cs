// A plain stand-in for the Unity engine: what the scripts call, and Engine.RunFrame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + -1 * b;
    public static Vector3 operator *(float f, Vector3 v) => new Vector3(f * v.x, f * v.y, f * v.z);
    public static Vector3 operator *(Vector3 v, float f) => f * v;
}

public struct Quaternion
{
    public float z;
}

public enum Color { green, blue }

public enum KeyCode { Space }

public enum ForceMode { Impulse }

public struct Ray
{
    public Vector3 origin, direction;
}

public struct RaycastHit
{
    public Collider collider;
}

public static class Debug
{
    public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
}

// The keyboard and mouse: the start sets them
public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static KeyCode? keyDown;
    /// <summary>
    /// An axis name that was never set gives 0 in this stub, unlike Unity, which throws for an axis
    /// that is not defined.
    /// </summary>
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static bool GetKeyDown(KeyCode key) => keyDown == key;
}

public class Object
{
    public string name;
    public static void Destroy(Object o) => Engine.doomed.Add(o); // leaves at the end of the frame
    public static T[] FindObjectsOfType<T>() => Engine.Live<T>().ToArray();
    public static implicit operator bool(Object o) => o is GameObject g ? Engine.objects.Contains(g) : o is Component c && c.gameObject;
}

public class GameObject : Object
{
    public string tag;
    public Transform transform;
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this, name = name });
        return (T)components.Last();
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Vector3 position;
    float turn; // about y only, in radians
    /// <summary>
    /// This stub always returns the default value, whatever Rotate has turned, unlike Unity, where
    /// rotation follows the turns.
    /// </summary>
    public Quaternion rotation => default;
    public Vector3 forward => new Vector3(MathF.Sin(turn), 0, MathF.Cos(turn));
    public Vector3 right => new Vector3(forward.z, 0, -forward.x);
    public Vector3 up => new Vector3(0, 1, 0);
    public void Rotate(Vector3 degrees) => turn += degrees.y * MathF.PI / 180;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force; // an impulse on a mass of 1
}

// A box centred on the transform
public class Collider : Component
{
    public Vector3 size = new Vector3(1, 1, 1);
    public bool isTrigger;

    internal bool Overlaps(Vector3 point, Vector3 box)
    {
        Vector3 d = transform.position - point, s = 0.5f * (size + box);
        return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
    }
}

public class Collision
{
    public GameObject gameObject;
}

public static class Physics
{
    // Marches along the ray
    public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
    {
        hit = default;
        List<Collider> boxes = Engine.Live<Collider>().Where(c => !c.Overlaps(ray.origin, default)).ToList();
        for (float t = 0; t <= maxDistance && !hit.collider; t += 0.01f)
        {
            hit.collider = boxes.FirstOrDefault(c => c.Overlaps(ray.origin + t * ray.direction, default));
        }
        return hit.collider;
    }
}

public static class Engine
{
    internal static List<GameObject> objects = new();
    internal static HashSet<Object> doomed = new();
    static HashSet<MonoBehaviour> started = new();
    static HashSet<(Collider, Collider)> touching = new();

    internal static IEnumerable<T> Live<T>() => objects.ToList().SelectMany(o => o.components.OfType<T>());

    // Start, physics, Update; returns the objects that left
    public static List<GameObject> RunFrame(float seconds)
    {
        Call(Live<MonoBehaviour>().Where(started.Add), "Start");
        foreach (Rigidbody body in Live<Rigidbody>())
        {
            // Velocity never changes here, because this stub applies no gravity, unlike Unity,
            // where a Rigidbody falls by default.
            body.transform.position += body.velocity * seconds;
        }
        var was = touching;
        touching = Live<Collider>().SelectMany(a => Live<Collider>().Where(b => a != b && a.Overlaps(b.transform.position, b.size)).Select(b => (a, b))).ToHashSet();
        foreach (var (a, b) in touching.Except(was))
        {
            bool trigger = a.isTrigger || b.isTrigger;
            Call(a.gameObject.components.OfType<MonoBehaviour>(), trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? b : new Collision { gameObject = b.gameObject });
        }
        Call(Live<MonoBehaviour>(), "Update");
        List<GameObject> gone = objects.FindAll(doomed.Contains);
        objects.RemoveAll(doomed.Contains);
        doomed.Clear();
        return gone;
    }

    // By name, as Unity does
    static void Call(IEnumerable<MonoBehaviour> scripts, string method, params object[] args)
    {
        foreach (MonoBehaviour m in scripts)
        {
            // Only non-public methods are found in this stub, unlike Unity, which calls Start,
            // Update and the collision messages whether they are public or private.
            m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(m, args);
        }
    }
}
