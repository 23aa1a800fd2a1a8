// Stand-in for the Unity engine: the members the scripts call, and Engine.RunFrame, a plain frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}

public class Object
{
    /// <summary>
    /// This removes a GameObject from the scene's root list at once, and a component passed here
    /// removes nothing. Unity instead destroys components too and delays destruction until the end
    /// of the frame.
    /// </summary>
    public static void Destroy(Object obj) => SceneManager.GetActiveScene().roots.Remove(obj as GameObject);
}

public class GameObject : Object
{
    public string name;
    public Transform transform = new();
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        SceneManager.GetActiveScene().roots.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => SceneManager.GetActiveScene().roots.Find(o => o.name == name);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal bool started;

    internal void SendMessage(string methodName, params object[] args) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

// Rotation is kept as the three local axes.
public class Transform
{
    public Vector3 position, right = new(1, 0, 0), up = new(0, 1, 0), forward = new(0, 0, 1);

    public void Translate(float x, float y, float z) => position += right * x + up * y + forward * z;

    public void Rotate(float xAngle, float yAngle, float zAngle)
    {
        Turn(ref forward, ref right, yAngle);
        Turn(ref up, ref forward, xAngle);
        Turn(ref right, ref up, zAngle);
    }

    static void Turn(ref Vector3 a, ref Vector3 b, float degrees)
    {
        float cos = MathF.Cos(degrees * MathF.PI / 180), sin = MathF.Sin(degrees * MathF.PI / 180);
        (a, b) = (a * cos + b * sin, b * cos - a * sin);
    }
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
}

public class Collider : Component
{
    public float radius = 0.5f;
    public bool isTrigger;
}

public class Terrain
{
    public static Terrain activeTerrain;
    public Func<float, float, float> height;
    public float SampleHeight(Vector3 position) => height(position.x, position.z);
}

public static class Time
{
    public static float deltaTime, timeSinceLevelLoad, smoothDeltaTime, timeScale = 1;
}

public static class Input
{
    public static HashSet<string> buttons = new();
    public static Dictionary<string, float> axes = new();
    public static bool GetButton(string name) => buttons.Contains(name);
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
}

public static class Debug
{
    public static void Log(object message) => Console.Error.WriteLine(message);
}

public static class Application
{
    public static bool isPlaying = true;
    public static void Quit() => isPlaying = false;
}

public static class Engine
{
    static HashSet<(Collider, Collider)> touching = new();

    public static void RunFrame(float seconds)
    {
        // smoothDeltaTime is simply deltaTime here, with none of Unity's smoothing.
        Time.deltaTime = Time.smoothDeltaTime = seconds * Time.timeScale;
        Time.timeSinceLevelLoad += Time.deltaTime;
        var components = SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(o => o.components).ToList();
        foreach (var behaviour in components.OfType<MonoBehaviour>())
        {
            if (!behaviour.started) behaviour.SendMessage("Start");
            behaviour.started = true;
            behaviour.SendMessage("Update");
        }
        foreach (var body in components.OfType<Rigidbody>())
            body.transform.position += body.velocity * Time.deltaTime;
        var colliders = components.OfType<Collider>().ToList();
        foreach (var collider in colliders)
            foreach (var trigger in colliders.Where(t => t.isTrigger && t != collider))
            {
                // Only the behaviours on the object entering a trigger get OnTriggerEnter, and no
                // Rigidbody is required. Unity needs a Rigidbody on one side and also notifies the
                // trigger's object.
                if ((collider.transform.position - trigger.transform.position).magnitude > collider.radius + trigger.radius)
                    touching.Remove((collider, trigger));
                else if (touching.Add((collider, trigger)))
                    collider.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(b => b.SendMessage("OnTriggerEnter", trigger));
            }
    }
}
