// A plain stand-in for Unity's engine: only what the scripts and the host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static UnityEngine.SceneManagement.SceneManager;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 one => new(1, 1, 1);
    public static Vector3 down => new(0, -1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public enum KeyCode { None, Space, LeftArrow, RightArrow }

public static class Time
{
    public static float deltaTime, timeSinceLevelLoad;
}

public static class Mathf
{
    public static float Round(float f) => MathF.Round(f);
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Input
{
    public static KeyCode held, last;
    public static float GetAxisRaw(string axis) => held == KeyCode.LeftArrow ? -1 : held == KeyCode.RightArrow ? 1 : 0;
    public static bool GetKeyDown(KeyCode key) => held == key && last != key;
}

public class Object
{
    public static GameObject Instantiate(GameObject original)
    {
        var copy = new GameObject(original.tag) { transform = original.transform with { } };
        original.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
        return copy;
    }

    /// <summary>
    /// Removes the object at once, where Unity's Destroy waits until after the current frame's
    /// Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => objects.Remove(obj);
    public static T FindAnyObjectByType<T>() => Active<T>().FirstOrDefault();
}

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = new();

    /// <summary>
    /// The string here sets the tag, and prefab keeps the object out of the scene, whereas Unity's
    /// GameObject(string) sets the name.
    /// </summary>
    public GameObject(string tag = "Untagged", bool prefab = false)
    {
        this.tag = tag;
        if (!prefab) objects.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}

public class MonoBehaviour : Component
{
    internal bool started;
    public static void print(object message) => Console.WriteLine(message);
    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Collider2D : Component
{
    internal bool Touches(Collider2D o)
    {
        var d = transform.position + o.transform.position * -1;
        var s = transform.localScale + o.transform.localScale;
        return o != this && MathF.Abs(d.x) * 2 < s.x && MathF.Abs(d.y) * 2 < s.y;
    }
}

public record Transform
{
    public Vector3 position, localScale = Vector3.one;
    public Transform parent;
    public void Translate(Vector3 translation) => position += translation;
}

public class Camera
{
    public static Camera main = new();
    /// <summary>
    /// Fixed values here, where Unity reads the main camera's own aspect and size.
    /// </summary>
    public float aspect = 16f / 9, orthographicSize = 5;
}
