// A stand-in for the Unity engine, not Unity's code.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class Object
{
    internal float destroyAt = float.MaxValue;
    /// <summary>
    /// Only whole GameObjects ever leave the scene list; Unity also removes a single component
    /// passed here, which stays in place in this stub.
    /// </summary>
    public static void Destroy(Object obj, float t = 0) => obj.destroyAt = Time.time + t;
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { tag = original.tag, transform = { position = position } };
        foreach (var component in original.components)
        {
            var clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        return copy;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool started;
    internal void Call(string name, params object[] args) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class GameObject : Object
{
    internal List<Component> components = new();
    public Transform transform = new();
    public string tag;
    public bool activeSelf = true;

    public GameObject() => SceneManager.objects.Add(this);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    /// <summary>
    /// Inactive objects are found too, whereas Unity returns only active ones.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => SceneManager.objects.Find(o => o.tag == tag);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName, object value)
    {
        foreach (var behaviour in components.OfType<MonoBehaviour>())
            behaviour.Call(methodName, value);
    }
}

public static class PlayerLoop
{
    public static void Frame(float dt)
    {
        Time.deltaTime = dt;
        Time.time += dt;
        SceneManager.objects.RemoveAll(o => o.destroyAt <= Time.time);
        var behaviours = SceneManager.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        foreach (var behaviour in behaviours.Where(b => b.enabled && !b.started))
        {
            behaviour.started = true;
            behaviour.Call("Start");
        }
        foreach (var behaviour in behaviours.Where(b => b.enabled && b.started))
            behaviour.Call("Update");
        Input.pressed.Clear();
    }
}

public class Transform
{
    public Vector3 position;
}

public struct Vector2
{
    public float x, y;
    public static Vector2 up => new() { y = 1 };
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Quaternion
{
    public static Quaternion identity;
}

public enum ForceMode2D { Impulse }

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    /// <summary>
    /// Velocity changes only here; no gravity or physics step runs, unlike Unity.
    /// </summary>
    public void AddForce(Vector2 force, ForceMode2D mode) { velocity.x += force.x; velocity.y += force.y; }
}

public class Collider2D : Behaviour { }

public class BoxCollider2D : Collider2D { }

public static class Time
{
    public static float deltaTime, time;
}

public enum KeyCode { Backspace, Escape, X, Z, Mouse0 }

public static class Input
{
    public static HashSet<KeyCode> pressed = new();
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    public static bool GetMouseButtonDown(int button) => pressed.Contains(KeyCode.Mouse0 + button);
}

public static class Application
{
    public static bool quitRequested;
    public static void Quit() => quitRequested = true;
}

public static class PlayerPrefs
{
    static Dictionary<string, int> values = new();
    public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);
    /// <summary>
    /// Values last only while the process runs, unlike Unity, which keeps them between runs.
    /// </summary>
    public static void SetInt(string key, int value) => values[key] = value;
}

public class AudioClip { }

public class AudioSource : Behaviour
{
    public AudioClip clip, playedOnce;
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void PlayOneShot(AudioClip clip) => playedOnce = clip;
}

public struct Bounds
{
    public Vector3 size;
}

public class Texture2D
{
    public int width;
}

public class Sprite
{
    public Texture2D texture;
    public float pixelsPerUnit = 100;
}

public class SpriteRenderer : Component
{
    public Sprite sprite;
    public Bounds bounds;
}

public static class Screen
{
    public static int width = 1920, height = 1080;
}

public class Camera : Behaviour
{
    public float orthographicSize;
    /// <summary>
    /// Throws when no object has the MainCamera tag, where Unity returns null.
    /// </summary>
    public static Camera main => GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
}

public static class Mathf
{
    public static float Abs(float f) => System.Math.Abs(f);
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public class HeaderAttribute : System.Attribute
{
    public HeaderAttribute(string header) { }
}

public class SerializeField : System.Attribute { }
