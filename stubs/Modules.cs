// Stand-in for Unity's other namespaces, not Unity itself.

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name, int buildIndex);

    public static class SceneManager
    {
        public static string[] buildScenes;
        static int active;
        public static Scene GetActiveScene() => new(buildScenes[active], active);
        public static void LoadScene(string name) => LoadScene(Array.IndexOf(buildScenes, name));
        /// <summary>
        /// Switches the active scene and logs at once; Unity completes a LoadScene in the next
        /// frame.
        /// </summary>
        public static void LoadScene(int index) => Debug.Log($"Scene {buildScenes[active = index]} loaded");
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        Dictionary<string, float> values = new();
        /// <summary>
        /// Stores any name and always returns true; Unity returns false for a parameter that is not
        /// exposed.
        /// </summary>
        public bool SetFloat(string name, float value) { values[name] = value; return true; }
        public override string ToString() => string.Join(", ", values.Values);
    }
}

namespace UnityEngine.Tilemaps
{
    public class TileBase : ScriptableObject { }

    public class Tilemap : Component
    {
        Dictionary<Vector3Int, TileBase> tiles = new();
        public Vector3Int WorldToCell(Vector3 point) => new((int)MathF.Floor(point.x), (int)MathF.Floor(point.y), 0);
        public TileBase GetTile(Vector3Int cell) => tiles.GetValueOrDefault(cell);
        public void SetTile(Vector3Int cell, TileBase tile) { if (tile == null) tiles.Remove(cell); else tiles[cell] = tile; }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour { }
}

// Named by PauseMenu.cs and LutGenerator.cs, which use nothing from them.
namespace UnityEngine.UIElements
{
    internal class Unused { }
}

namespace UnityEngine.Serialization
{
    internal class Unused { }
}

namespace UnityEditor.ProjectWindowCallback
{
    public abstract class EndNameEditAction : UnityEngine.ScriptableObject
    {
        public abstract void Action(int id, string path, string resource);
        public virtual void Cancelled(int id, string path, string resource) { }
    }
}
