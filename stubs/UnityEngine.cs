// Stand-in for Unity's engine, not Unity itself.

namespace UnityEngine;

public class Object
{
    internal static Dictionary<int, Object> ids = new();
    static int next;
    internal bool dirty;
    internal string path;
    int id = ++next;
    public Object() => ids[id] = this;
    public string name { get; set; } = "";
    public int GetInstanceID() => id;
    public override string ToString() => name;
    /// <summary>
    /// Removes the object from the registry at once; Unity destroys objects only after the current
    /// frame's update.
    /// </summary>
    public static void Destroy(Object obj) => ids.Remove(obj.id);
    public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Component
        => ids.Values.OfType<T>().Where(c => ids.ContainsKey(c.gameObject.id) && (includeInactive || c.gameObject.activeSelf)).ToArray();
}

public class GameObject : Object
{
    List<Component> parts = new();
    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
    public Transform transform { get; }
    public bool activeSelf { get; private set; } = true;
    /// <summary>
    /// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this, name = name }; parts.Add(c); return c; }
    public Component GetComponent(Type type) => parts.FirstOrDefault(type.IsInstanceOfType);
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
    public Component GetComponent(Type type) => gameObject.GetComponent(type);
}

public class Transform : Component
{
    public Vector3 position, eulerAngles, localScale = new(1, 1, 1);
    public void Rotate(float x, float y, float z) => eulerAngles = new(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
}

public class MonoBehaviour : Component { }
public class SpriteRenderer : Component { public bool enabled = true; }
public class Animator : Component { public void SetTrigger(string name) => Debug.Log($"{this}: trigger {name} fired"); }
public class ScriptableObject : Object { public static T CreateInstance<T>() where T : ScriptableObject, new() => new(); }
public record struct Vector3(float x, float y, float z);
public record struct Vector3Int(int x, int y, int z);
public record struct Rect(float x, float y, float width, float height);
public record struct Color(float r, float g, float b, float a = 1);
public record struct GradientColorKey(Color color, float time);

public class Gradient
{
    public GradientColorKey[] colorKeys;
    public Color Evaluate(float time)
    {
        var a = colorKeys.LastOrDefault(k => k.time <= time, colorKeys[0]);
        var b = colorKeys.FirstOrDefault(k => k.time >= time, colorKeys[^1]);
        var t = b.time > a.time ? (time - a.time) / (b.time - a.time) : 0;
        return new(a.color.r + (b.color.r - a.color.r) * t, a.color.g + (b.color.g - a.color.g) * t, a.color.b + (b.color.b - a.color.b) * t);
    }
}

public class Texture : Object { public int width, height; }
public class RenderTexture : Texture { }

public class Texture2D : Texture
{
    Color[] pixels;
    public Texture2D(int width, int height) => Reinitialize(width, height);
    public void Reinitialize(int width, int height) => (this.width, this.height, pixels) = (width, height, new Color[width * height]);
    /// <summary>
    /// An out-of-range coordinate throws here; Unity clamps or repeats it according to the
    /// texture's wrap mode.
    /// </summary>
    public Color GetPixel(int x, int y) => pixels[y * width + x];
    public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;
    public Color[] GetPixels() => pixels;
    public void SetPixels(Color[] colors) => colors.CopyTo(pixels, 0);
    /// <summary>
    /// Does nothing; in Unity it uploads the pixel changes to the GPU.
    /// </summary>
    public void Apply() { }
    public override string ToString() => $"{name} {width}x{height}: {GetPixel(0, 0)} {GetPixel(width / 2, 0)} {GetPixel(width - 1, 0)}";
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Application { public static void Quit() => Debug.Log("Application quit"); }
public static class Time { public static float timeScale = 1; }
public static class Screen { public static bool fullScreen; }
public static class AudioListener { public static float volume = 1; }
public static class GUILayout { public static bool Button(string text) => GUI.Click(text); }
public class GUIContent(string text) { public string text = text; }

public static class GUI
{
    public static string clicked;
    internal static bool Click(string label) { var hit = label == clicked; clicked = hit ? null : clicked; return hit; }
    public class GroupScope : IDisposable { public GroupScope(Rect rect) { } public void Dispose() { } }
    public static void DrawTexture(Rect rect, Texture image) => Debug.Log($"Drawn {image} in {rect}");
}
