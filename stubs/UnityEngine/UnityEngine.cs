// Stands in for Unity's UnityEngine, with Host, the engine's frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 right => new(1, 0);
    public static Vector2 up => new(0, 1);
    public static Vector2 operator -(Vector2 v) => new(-v.x, -v.y);
    public override string ToString() => $"({x}, {y})";
}

public enum Quaternion { identity }

public enum KeyCode { Space, UpArrow, DownArrow, LeftArrow, RightArrow }

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
    {
        // Keeps the name and makes the copy active, where Unity appends "(Clone)" and copies the
        // original's inactive state.
        var copy = new GameObject(original.name) { tag = original.tag };
        copy.transform.position = position;
        copy.components.AddRange(original.components.Select(component => (Component)component.MemberwiseClone()));
        copy.components.ForEach(component => component.gameObject = copy);
        return copy;
    }

    /// <summary>
    /// Removes at once, where Unity destroys at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => Host.objects.Remove(obj);
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Host.objects.Add(this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SetActive(bool value) => activeSelf = value;
    public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Send(string method, params object[] args) => GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(this, args);
}

public class Transform
{
    public Vector2 position;
    public void Translate(Vector2 translation) => position = new(position.x + translation.x, position.y + translation.y);
}

public class MonoBehaviour : Component
{
    internal Dictionary<string, (float due, float rate)> invoked = new();
    public void InvokeRepeating(string methodName, float time, float repeatRate) => invoked[methodName] = (Host.time + time, repeatRate);
    public void CancelInvoke(string methodName) => invoked.Remove(methodName);
}

public class Collider2D : Component
{
    public Vector2 size = new(1, 1);
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public AudioClip clip;
    public void Play() => Debug.Log("sound: " + clip.name);
}

public static class Input
{
    public static HashSet<KeyCode> held = new();
    public static bool GetKey(KeyCode key) => held.Contains(key);
    /// <summary>
    /// True on every frame the key is held, where Unity is true only on the frame it goes down.
    /// </summary>
    public static bool GetKeyDown(string name) => GetKey(Enum.Parse<KeyCode>(name, true));
}

public static class Random
{
    /// <summary>
    /// Max is never returned here, where Unity's float Range can return it.
    /// </summary>
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    static Dictionary<string, int> values = new();
    public static int GetInt(string key) => values.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => values[key] = value;
}

public static class Application
{
    public static bool quitting;
    public static void Quit() => quitting = true;
}

public static class Host
{
    public static List<GameObject> objects = new();
    public static Dictionary<string, Action> scenes = new();
    public static string scene;
    public static float time;
    static HashSet<MonoBehaviour> started = new();

    // Awake, Start, Update, due invokes; then triggers.
    public static void Frame(float seconds)
    {
        time += seconds;
        var active = objects.Where(o => o.activeSelf).ToList();
        foreach (var behaviour in active.SelectMany(o => o.components).OfType<MonoBehaviour>())
        {
            if (started.Add(behaviour))
            {
                behaviour.Send("Awake");
                behaviour.Send("Start");
            }
            behaviour.Send("Update");
            foreach (var (method, (due, rate)) in behaviour.invoked.Where(i => i.Value.due <= time).ToList())
            {
                behaviour.invoked[method] = (due + rate, rate);
                behaviour.Send(method);
            }
        }
        var boxes = active.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
        foreach (var (a, b) in boxes.SelectMany(a => boxes.Where(b => a != b && Overlap(a, b)), (a, b) => (a, b)))
        {
            // Sent on every frame the boxes overlap, where Unity sends it only when they start to
            // overlap.
            a.gameObject.components.ForEach(component => component.Send("OnTriggerEnter2D", b));
        }
    }

    static bool Overlap(Collider2D a, Collider2D b)
    {
        Vector2 p = a.transform.position, q = b.transform.position;
        return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y;
    }
}
