// The start: builds a scene, runs each ARG as Unity would and prints the outcome.
using System;
using System.Linq;
using LutLight2D;
using LutLight2D.Editor;
using UnityEditor;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.Tilemaps;
using Object = UnityEngine.Object;

// Each component gets its own GameObject named after its type, so the transform printed for a step
// names its script.
T Make<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();
SceneManager.buildScenes = new[] { "MainMenu", "Level1", "Level2", "LevelSelector" };
// Index 0 makes MainMenu the active scene before any step runs.
SceneManager.LoadScene(0);
Make<MainMenu>();
Make<LevelSelector>();
var pause = Make<PauseMenu>();
(pause.panel = pause.gameObject).SetActive(false);
// An assignment expression yields the assigned value, so mixer is the AudioMixer and not the
// SettingsMenu; map and exit below work the same way.
var mixer = Make<SettingsMenu>().audioMixer = new AudioMixer();
Make<Bubble>();
var map = Make<Map>().tilemap = Make<Tilemap>();
for (int x = -1; x <= 1; x++)
    map.SetTile(new Vector3Int(x, 0, 0), new TileBase());
Make<Point>();
Make<Point>();
Make<Key>();
var exit = Make<Meta>().levelLoad = Make<LevelLoad>();
exit.transition = exit.gameObject.AddComponent<Animator>();
Make<Torbellino>().gameObject.AddComponent<SpriteRenderer>().transform.position = new Vector3(2, 3, 0);
Make<Vientos>().gameObject.AddComponent<SpriteRenderer>();
var gen = Make<LutGenerator>();
gen.table = ScriptableObject.CreateInstance<GradientsTableEvaluator>();
gen.table.gradients = new[] { new Gradient { colorKeys = new[] { new GradientColorKey(new Color(1, 0, 0), 0), new GradientColorKey(new Color(0, 0, 1), 1) } } };
// The paths register these objects with AssetDatabase, so lookups by path or by type find them.
AssetDatabase.CreateAsset(gen.assetTex = new Texture2D(1, 1), "Assets/LutAsset.asset");
AssetDatabase.CreateAsset(gen.aTex.val = new Texture2D(1, 1), "Assets/LutTexture.asset");
AssetDatabase.CreateAsset(gen, "Assets/LutGenerator.prefab");
AssetDatabase.CreateAsset(new Texture2D(1, 1), "Assets/LutLight2D_GradsIcon.png");

foreach (var arg in args)
{
    Console.WriteLine("== " + arg);
    // Splitting on dots as well turns "LevelSelector.SelectLevel 2" into LevelSelector,
    // SelectLevel and 2; words[0] picks the command or component, and words[1] the method or the
    // clicked label.
    var words = arg.Split(' ', '.');
    if (words[0] == "inspect")
    {
        GUI.clicked = words.ElementAtOrDefault(1);
        var editor = new LutGeneratorEditor { targets = new Object[] { gen } };
        // Run drains continuations posted to its synchronization context before the preview is
        // drawn.
        EditorApplication.Run(editor.OnInspectorGUI);
        if (editor.HasPreviewGUI())
            editor.DrawPreview(new Rect(0, 0, 256, 64));
    }
    else if (arg == "import")
        EditorApplication.Import();
    else if (arg.Contains('/'))
        EditorApplication.ExecuteMenuItem(arg);
    else
    {
        // The first component whose type name matches is used; First throws if there is none.
        var part = Object.FindObjectsOfType<MonoBehaviour>(true).First(c => c.GetType().Name == words[0]);
        var method = part.GetType().GetMethod(words[1]);
        // This re-splits on spaces only, so "ChangeVolume 0.5" keeps 0.5 whole instead of giving 0
        // and 5.
        var value = arg.Split(' ').ElementAtOrDefault(1);
        // A Vector3 argument is read as "x,y" with z set to 0, so "0,0" gives (0, 0, 0); other
        // types go through Convert.ChangeType.
        var values = method.GetParameters().Select(p => p.ParameterType == typeof(Vector3) && value.Split(',') is var xy
            ? new Vector3(float.Parse(xy[0]), float.Parse(xy[1]), 0) : Convert.ChangeType(value, p.ParameterType));
        // Void methods give null, so only real results are printed.
        if (method.Invoke(part, values.ToArray()) is { } result)
            Console.WriteLine($"returned {result}");
        var t = part.transform;
        Console.Write($"{t}: active {t.gameObject.activeSelf}, {t.position}, rotation {t.eulerAngles}, scale {t.localScale}, sprite {t.GetComponent<SpriteRenderer>()?.enabled}; ");
    }
    Console.WriteLine($"scene {SceneManager.GetActiveScene().name}, time {Time.timeScale}, full screen {Screen.fullScreen}, listener {AudioListener.volume}, mixer {mixer}");
}
