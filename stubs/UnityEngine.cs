//Stand-in for the Unity engine: only what the scripts call
namespace UnityEngine;

public class SerializeField : Attribute { }

public class Object
{
    public string name;

    //a new object with copies of its components
    public static GameObject Instantiate(GameObject original)
    {
        var copy = new GameObject(original.name) { transform = (Transform)original.transform.MemberwiseClone() };
        foreach (var c in original.components)
            copy.components.Add((Component)c.MemberwiseClone());
        copy.components.ForEach(c => c.gameObject = copy);
        return copy;
    }

    public static void Destroy(GameObject o) => GameObject.scene.Remove(o);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour { }

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public List<Component> components = new();
    public Transform transform = new();
    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

//no parents: localPosition is position
public class Transform : Object
{
    public Vector3 position, right = Vector3.right, up = Vector3.up, forward = new(0, 0, 1);
    public Vector3 localPosition { get => position; set => position = value; }

    public Vector3 TransformDirection(Vector3 d) => d.x * right + d.y * up + d.z * forward;

    //about own up
    public void Rotate(Vector3 euler) => turn(up, euler.y);

    public void RotateAround(Vector3 point, Vector3 axis, float angle)
    {
        position = point + turned(position - point, axis, angle);
        turn(axis, angle);
    }

    void turn(Vector3 axis, float angle)
    {
        right = turned(right, axis, angle);
        up = turned(up, axis, angle);
        forward = turned(forward, axis, angle);
    }

    static Vector3 turned(Vector3 v, Vector3 k, float angle)
    {
        float a = angle * MathF.PI / 180, cos = MathF.Cos(a), sin = MathF.Sin(a);
        Vector3 cross = new(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
        return cos * v + sin * cross + (1 - cos) * (k.x * v.x + k.y * v.y + k.z * v.z) * k;
    }
}

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static readonly Vector3 up = new(0, 1, 0), right = new(1, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + -1 * b;
    public static Vector3 operator *(float f, Vector3 v) => new(f * v.x, f * v.y, f * v.z);
    public static Vector3 operator *(Vector3 v, float f) => f * v;
    public override string ToString() => $"({x:0.#;-0.#;0}, {y:0.#;-0.#;0}, {z:0.#;-0.#;0})";
}

public record struct Color(float r, float g, float b)
{
    public static readonly Color black = new(0, 0, 0), white = new(1, 1, 1), blue = new(0, 0, 1), cyan = new(0, 1, 1),
        green = new(0, 1, 0), magenta = new(1, 0, 1), red = new(1, 0, 0), yellow = new(1, 1, 0);
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    public static int FloorToInt(float f) => (int)MathF.Floor(f);
    public static int RoundToInt(float f) => (int)MathF.Round(f);
}

public static class Time { public static float deltaTime; }
public static class Screen { public static int width = 800; }
public static class Application { public static void Quit() => Environment.Exit(0); }
public static class AudioListener { public static float volume = 1; }

//nothing is heard
public class AudioSource : Behaviour { public void Play() { } }

public struct Material { public Color color; }
public class Renderer : Component { public Material material; }

//looks straight down at the board
public class Camera
{
    public static Camera main = new();
    public Vector3 ScreenToWorldPoint(Vector3 p) => new(p.x, 0, p.y);
}

public enum TouchPhase { Moved }
public struct Touch { public TouchPhase phase; public Vector2 deltaPosition; }

//the line typed for this frame; touches are moves
public static class Input
{
    public static bool simulateMouseWithTouches;
    public static string[] line;
    public static bool GetMouseButtonDown(int button) => line[0] == "click";
    public static Vector3 mousePosition => new(float.Parse(line[1]), float.Parse(line[2]), 0);
    public static float GetAxis(string axis) => line[0] == "axis" && line[1] == axis.Replace(' ', '_') ? float.Parse(line[2]) : 0;
    public static int touchCount => line[0] == "touch" ? 1 : 0;
    public static Touch GetTouch(int index) => new() { deltaPosition = new(float.Parse(line[1]), 0) };
}
