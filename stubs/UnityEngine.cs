//Stand-in for the Unity engine: only what the scripts call
global using System.Numerics;
namespace UnityEngine;

public class SerializeField : Attribute { }

public class Object
{
    public string name;

    //a new object with copies of its components
    public static GameObject Instantiate(GameObject original)
    {
        // The clone keeps the original's name, starts active and gets a new default transform,
        // unlike Unity, which appends "(Clone)" and copies the active state and the position.
        var copy = new GameObject(original.name);
        foreach (var c in original.components)
            copy.components.Add((Component)c.MemberwiseClone());
        copy.components.ForEach(c => c.gameObject = copy);
        return copy;
    }

    /// <summary>
    /// Removes the object from the scene at once, unlike Unity, which destroys it after the current
    /// frame.
    /// </summary>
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
    public Vector3 position;
    public Vector3 localPosition { get => position; set => position = value; }
    Quaternion rotation = Quaternion.Identity;
    public Vector3 forward => TransformDirection(Vector3.UnitZ);

    public Vector3 TransformDirection(Vector3 d) => Vector3.Transform(d, rotation);

    //about own up
    public void Rotate(Vector3 euler) => rotation *= turn(Vector3.UnitY, euler.Y);

    public void RotateAround(Vector3 point, Vector3 axis, float angle)
    {
        var q = turn(axis, angle);
        position = point + Vector3.Transform(position - point, q);
        rotation = q * rotation;
    }

    static Quaternion turn(Vector3 axis, float angle) => Quaternion.CreateFromAxisAngle(axis, angle * MathF.PI / 180);
}

//the names the scripts use
public static class Vectors
{
    extension(Vector3 v)
    {
        public static Vector3 up => Vector3.UnitY;
        public static Vector3 right => Vector3.UnitX;
        public float x => v.X;
        public float z => v.Z;
    }
}

public enum Color { white, black, blue, cyan, green, magenta, red, yellow }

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
    /// <summary>
    /// Screen x and y become world x and z directly, unlike Unity, which projects the point through
    /// the camera.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 p) => new(p.X, 0, p.Y);
}

public enum TouchPhase { Moved }
public struct Touch { public TouchPhase phase; public Vector3 deltaPosition; }

//the line typed for this frame; touches are moves
public static class Input
{
    public static bool simulateMouseWithTouches;
    public static string[] line;
    public static bool GetMouseButtonDown(int button) => line[0] == "click";
    public static Vector3 mousePosition => new(float.Parse(line[1]), float.Parse(line[2]), 0);
    public static float GetAxis(string axis) => line[0] == "axis" && line[1] == axis.Replace(' ', '_') ? float.Parse(line[2]) : 0;
    public static int touchCount => line[0] == "touch" ? 1 : 0;
    public static Touch GetTouch(int index) => new() { deltaPosition = new(float.Parse(line[1]), 0, 0) };
}
