// A plain stand-in for the Unity engine: what src/ calls, flat in 2D.
global using Vector2 = UnityEngine.Vector3;
using System.Collections.Generic;
using static System.MathF;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

// A Vector2 is a Vector3 whose z goes unused.
public record struct Vector3(float x, float y, float z = 0)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public record struct Quaternion(float z) { public static Quaternion Euler(float x, float y, float z) => new(z); }
public record struct Rect(float x, float y, float width, float height);
public record Collision2D(GameObject gameObject);
public enum ForceMode2D { Impulse }
public static class Time { public static float deltaTime = 0.02f, fixedDeltaTime = 0.02f; }
public static class Mathf { public const float Rad2Deg = 180 / PI; public static float Atan2(float y, float x) => System.MathF.Atan2(y, x); }
public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
/// <summary>
/// Prints the text to the console, where Unity would draw a box on screen.
/// </summary>
public static class GUI { public static void Box(Rect rect, string text) => System.Console.WriteLine(text); }

// Typed by the host: H V MOUSEX MOUSEY [key].
public static class Input
{
    public static string[] typed;
    public static Vector3 mousePosition => new(float.Parse(typed[2]), float.Parse(typed[3]));
    public static float GetAxisRaw(string axis) => float.Parse(typed[axis == "Horizontal" ? 0 : 1]);
    public static bool GetKeyDown(string key) => typed[^1] == key;
}

public class Object
{
    public static List<GameObject> scene = new();
    /// <summary>
    /// Removes the object at once, whereas Unity delays destruction until after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject gameObject) => scene.Remove(gameObject);

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation)
    {
        var source = original as GameObject ?? (original as Component).gameObject;
        var copy = new GameObject { tag = source.tag, components = source.components.ConvertAll(c => (Component)c.MemberwiseClone()) };
        object Copied(object value) => value == source ? copy : value is Component c && c.gameObject == source ? copy.components[source.components.IndexOf(c)] : value;
        copy.components.ForEach(c => System.Array.ForEach(c.GetType().GetFields(), field => field.SetValue(c, Copied(field.GetValue(c)))));
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        return (T)Copied(original);
    }
}

public class GameObject : Object
{
    bool started;
    public string tag;
    public List<Component> components = new();
    public Transform transform => (Transform)components[0];

    public GameObject() => scene.Add(AddComponent<Transform>().gameObject);

    public T AddComponent<T>() where T : Component, new() => (T)(components = [.. components, new T { gameObject = this }])[^1];

    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

    /// <summary>
    /// A method that no component has is silently skipped here, whereas Unity's default logs an
    /// error.
    /// </summary>
    public void SendMessage(string name, params object[] arguments) => (scene.Contains(this) ? components : []).ForEach(c => c.GetType().GetMethod(name, Instance | Public | NonPublic)?.Invoke(c, arguments));

    // Run by the host.
    public static void Frame() => System.Array.ForEach("Start Update OnGUI FixedUpdate OnMeet".Split(), name => scene.FindAll(o => name != "Start" || !o.started && (o.started = true)).ForEach(o => o.SendMessage(name)));
}

public class Component : Object { public GameObject gameObject; public Transform transform => gameObject.transform; }

public class MonoBehaviour : Component { }
public class Collider2D : Component { }
public class AudioClip : Object { }
public class AudioSource : Component { public void PlayOneShot(AudioClip clip) { } }
/// <summary>
/// Only adds the camera position, whereas Unity projects the screen point through the camera.
/// </summary>
public class Camera : Component { public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + position; }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 up => new(-Sin(rotation.z / Mathf.Rad2Deg), Cos(rotation.z / Mathf.Rad2Deg));
    public void Rotate(float x, float y, float z) => rotation.z += z;
    public void Translate(float x, float y, float z) => position += new Vector3(up.y, -up.x) * x + up * y;
}

public class Rigidbody2D : Collider2D
{
    public Vector2 velocity;
    public float mass = 1;
    Vector2? moveTo;
    public Vector2 position { get => transform.position; set => transform.position = value with { z = 0 }; }
    public float rotation { get => transform.rotation.z; set => transform.rotation = new(value); }
    public void MovePosition(Vector2 position) => moveTo = position;
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force * (1 / mass);
    void FixedUpdate() => (position, moveTo) = ((moveTo ?? position) + velocity * Time.fixedDeltaTime, null);

    void OnMeet()
    {
        foreach (var other in scene.ConvertAll(o => o.GetComponent<Rigidbody2D>() ?? this))
        {
            if (other != this && position - other.position is var (x, y, _) && x * x + y * y < 1)
            {
                gameObject.SendMessage("OnTriggerEnter2D", other);
                gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(other.gameObject));
            }
        }
    }
}
