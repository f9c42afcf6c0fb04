// Stand-in for Unity's editor, not Unity itself.
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditor;

public class CustomPropertyDrawer(Type type) : Attribute { public Type type = type; }
public class CustomEditor : Attribute { public CustomEditor(Type type) { } }
public class MenuItem : Attribute { public string path; public MenuItem(string path, bool validate, int priority) => this.path = path; }
public class MenuCommand { }
public class AssetPostprocessor { }
/// <summary>
/// Both calls do nothing here, since properties write straight to fields; in Unity they copy values
/// between the object and its serialized form.
/// </summary>
public class SerializedObject { public void Update() { } public void ApplyModifiedProperties() { } }
public static class EditorGUIUtility { public static float singleLineHeight = 18, standardVerticalSpacing = 2; }
public static class ProjectWindowUtil
{
    public static void ShowCreatedAsset(Object asset) { }
    /// <summary>
    /// Calls the end action at once with an Assets path; Unity first lets the user type the name in
    /// the project window.
    /// </summary>
    public static void StartNameEditingIfProjectWindowExists(int id, ProjectWindowCallback.EndNameEditAction end, string name, Texture2D icon, string resource)
    {
        Debug.Log($"Naming {name} with icon {icon?.name ?? "None"}");
        end.Action(id, "Assets/" + name, resource);
    }
}

public class PropertyDrawer
{
    public virtual float GetPropertyHeight(SerializedProperty prop, GUIContent label) => 18;
    public virtual void OnGUI(Rect rect, SerializedProperty prop, GUIContent label) => EditorGUI.PropertyField(rect, prop, label, true);
}

public class SerializedProperty(object owner, FieldInfo member)
{
    internal object obj => member.GetValue(owner);
    public string displayName => member.Name;
    public bool boolValue { get => (bool)obj; set => member.SetValue(owner, value); }
    public SerializedProperty FindPropertyRelative(string name) => new(obj, obj.GetType().GetField(name));
}

public static class EditorGUI
{
    public static int indentLevel;
    public static void BeginProperty(Rect rect, GUIContent label, SerializedProperty prop) { }
    public static void EndProperty() { }
    /// <summary>
    /// Returns the value it is given, so a click never changes it, unlike Unity's toggle.
    /// </summary>
    public static bool Toggle(Rect rect, bool on) => on;
    public static void PropertyField(Rect rect, SerializedProperty prop, GUIContent label, bool children) => Debug.Log($"{label.text}: {prop.obj}");
    public static bool Foldout(Rect rect, bool open, GUIContent label, bool toggleOnLabelClick)
    {
        open ^= GUI.Click(label.text);
        Debug.Log($"{(open ? "v" : ">")} {label.text}");
        return open;
    }
}

public class Editor : ScriptableObject
{
    public Object[] targets;
    public Object target => targets[0];
    public SerializedObject serializedObject = new();
    public virtual bool HasPreviewGUI() => false;
    public virtual void DrawPreview(Rect rect) { }
    public virtual void OnInspectorGUI() => DrawDefaultInspector();

    public void DrawDefaultInspector()
    {
        foreach (var field in target.GetType().GetFields())
        {
            var (prop, label) = (new SerializedProperty(target, field), new GUIContent(field.Name));
            var drawer = (PropertyDrawer)EditorApplication.Create(t => t.GetCustomAttribute<CustomPropertyDrawer>()?.type.Name == field.FieldType.Name).FirstOrDefault() ?? new();
            drawer.OnGUI(new Rect(0, 0, 300, drawer.GetPropertyHeight(prop, label)), prop, label);
        }
    }
}

public static class EditorUtility
{
    public static Object InstanceIDToObject(int id) => Object.ids.GetValueOrDefault(id);
    public static void SetDirty(Object target) => target.dirty = true;
}

// Paths serve as GUIDs; a prefab is kept as its component.
public static class AssetDatabase
{
    public static string GUIDToAssetPath(string guid) => guid;
    public static string[] FindAssets(string filter) => Object.ids.Values.Where(o => o.path != null && "t:" + o.GetType().Name == filter).Select(o => o.path).ToArray();
    public static T LoadAssetAtPath<T>(string path) where T : Object => Object.ids.Values.FirstOrDefault(o => o.path == path) as T;

    /// <summary>
    /// Only sets the name and path and logs them; Unity writes the asset into the project.
    /// </summary>
    public static void CreateAsset(Object asset, string path)
    {
        (asset.name, asset.path) = (Path.GetFileNameWithoutExtension(path), path);
        Debug.Log($"Created {path} ({asset.GetType().Name})");
    }

    public static void SaveAssetIfDirty(Object asset)
    {
        if (!asset.dirty || asset.path == null)
            return;
        asset.dirty = false;
        Debug.Log($"Saved {asset.path}: {asset}");
    }
}

public static class EditorApplication
{
    public static Action update;
    static Queue<Action> posted = new();
    class Loop : SynchronizationContext { public override void Post(SendOrPostCallback d, object state) => posted.Enqueue(() => d(state)); }
    static Type[] Types() => Assembly.Load("Game").GetTypes();
    internal static object[] Create(Func<Type, bool> match) => Types().Where(match).Select(Activator.CreateInstance).ToArray();
    public static void Reset() => Object.ids.Clear();

    public static void Run(Action step)
    {
        SynchronizationContext.SetSynchronizationContext(new Loop());
        step();
        while (posted.TryDequeue(out var work))
            work();
    }

    // The editor's start; static constructors run once.
    public static void Import() => Run(() => { Create(t => t.IsSubclassOf(typeof(AssetPostprocessor))); update?.Invoke(); });
    public static void ExecuteMenuItem(string path) => Types().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
        .First(m => m.GetCustomAttribute<MenuItem>()?.path == path).Invoke(null, new[] { new MenuCommand() });
}
