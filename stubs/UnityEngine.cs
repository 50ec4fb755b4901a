// Stand-in for the Unity engine.
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public static void Destroy(Component obj) => obj.gameObject.components.Remove(obj);
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component, new() =>
        new GameObject(original.gameObject.name) { transform = { position = position } }.AddComponent<T>();
}
public class MonoBehaviour : Component { }
public class SpriteRenderer : Component { public int sortingOrder; }
public class Collider2D : Component { public Vector3 size = Vector3.One; }
/// <summary>
/// Returns the point unchanged, whereas Unity projects screen coordinates to world coordinates.
/// </summary>
public class Camera : Component { public static Camera main; public Vector3 ScreenToWorldPoint(Vector3 point) => point; }
public class Transform { public Vector3 position, localScale = Vector3.One; }
public class GameObject
{
    public static List<GameObject> scene = new();
    public string name;
    public Transform transform = new();
    public List<Component> components = new();
    public bool activeSelf = true;
    public GameObject(string name) { this.name = name; scene.Add(this); }
    /// <summary>
    /// Also finds inactive objects, whereas Unity's GameObject.Find returns only active ones.
    /// </summary>
    public static GameObject Find(string name) => scene.Find(o => o.name == name);
    public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        // Sends OnEnable to every component on the object, whereas Unity calls it only on the
        // newly added one.
        SendMessage("OnEnable");
        return component;
    }
    public void SetActive(bool value) => activeSelf = value;
    public void SendMessage(string method)
    {
        foreach (var c in components.ToArray())
            c.GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(c, null);
    }
}
public struct Quaternion { public static Quaternion identity; }
public static class Input { public static Vector3 mousePosition; }
public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
public static class Physics2D
{
    public static bool IsTouching(Collider2D a, Collider2D b) => Vector3.LessThanOrEqualAll(Vector3.Abs(a.transform.position - b.transform.position) * 2, a.size + b.size);
}
public class SerializeField : System.Attribute { }
