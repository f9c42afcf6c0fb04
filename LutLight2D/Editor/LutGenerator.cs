/*
 * Editor tooling for lookup-texture generation. A property drawer shows Optional fields as a
 * toggle plus a foldout that reveals the wrapped value, and the LutGenerator inspector adds a
 * Generate button and a texture preview. Menu items create LutProject and GradientsTableEvaluator
 * assets through the project window's rename flow, and an EndNameEditAction finishes each one.
 * Both the button and a one-time editor update hook lead to LutAutoImport.Regenerate, which runs
 * the attached IGenerator, passes the texture to AfterGenerate, then saves the texture and
 * generator assets.
 */
using System;
using System.Diagnostics;
using System.Linq;
using LutLight2D;
using UnityEditor;
using UnityEngine;
using UnityEngine.Serialization;
using Debug = UnityEngine.Debug;

namespace LutLight2D
{
    [CustomPropertyDrawer(typeof(Optional<>))]
    public class OptionalDrawer : PropertyDrawer
    {
        public override float GetPropertyHeight(SerializedProperty property, GUIContent label)
        {
            var sOn = property.FindPropertyRelative("on");
            // When enabled, the height is three line heights plus one spacing; when disabled, it
            // is one line. For example, with 18 and 2 these give 56 and 18.
            return EditorGUIUtility.singleLineHeight * (sOn.boolValue ? 3f : 1f) + (sOn.boolValue ? EditorGUIUtility.standardVerticalSpacing : 0f);
        }

        public override void OnGUI(Rect position, SerializedProperty property, GUIContent label)
        {
            var sOn = property.FindPropertyRelative("on");
            var sVal = property.FindPropertyRelative("val");
            EditorGUI.BeginProperty(position, label, property);
            float y = position.y + EditorGUIUtility.singleLineHeight;
            // The toggle's width is taken from position.height, and the foldout starts 15 units to
            // the right so that it sits beside the toggle.
            Rect toggleRect = new Rect(position.x, position.y, position.height, EditorGUIUtility.singleLineHeight);
            Rect foldoutRect = new Rect(position.x + 15f, position.y, position.width - 25f, EditorGUIUtility.singleLineHeight);
            Rect valueRect = new Rect(position.x, y, position.width - 5f, EditorGUIUtility.singleLineHeight + EditorGUIUtility.standardVerticalSpacing);
            sOn.boolValue = EditorGUI.Toggle(toggleRect, sOn.boolValue);
            // The toggle and the foldout both write the same on flag, so clicking either the
            // checkbox or the label enables the value and expands it at once.
            sOn.boolValue = EditorGUI.Foldout(foldoutRect, sOn.boolValue, label, true);
            if (sOn.boolValue)
            {
                EditorGUI.indentLevel++;
                // This is drawn on the line below the header, with includeChildren set to true so
                // that the nested fields of the value also appear.
                EditorGUI.PropertyField(valueRect, sVal, new GUIContent(sVal.displayName), true);
                EditorGUI.indentLevel--;
            }
            EditorGUI.EndProperty();
        }
    }
}

namespace LutLight2D.Editor
{
    [CustomEditor(typeof(LutGenerator))]
    public partial class LutGeneratorEditor : UnityEditor.Editor
    {
        public override void OnInspectorGUI()
        {
            // Calling Update before drawing and ApplyModifiedProperties after it writes the edits
            // made through DrawDefaultInspector back to the target.
            serializedObject.Update();
            this.DrawDefaultInspector();

            if (GUILayout.Button("Generate"))
            {
                Generate();
            }

            serializedObject.ApplyModifiedProperties();
            // With a single selection, the attached generator re-renders on every inspector
            // repaint, which keeps the preview current. A multi-selection skips this step.
            if (targets.Length == 1)
            {
                ((target as LutGenerator).GetComponent(typeof(IGenerator)) as IGenerator)?.GenTexture();
            }
        }

        public override bool HasPreviewGUI()
        {
            // A preview is offered only when aTex reports Valid.
            return target != null && (target as LutGenerator).aTex.Valid();
        }

        public override void DrawPreview(Rect previewArea)
        {
            using (new GUI.GroupScope(previewArea))
            {
                GUI.DrawTexture(new Rect(0, 0, previewArea.width, previewArea.height), (target as LutGenerator).GetTexture());
            }
        }

        void Generate()
        {
            // Each selected generator is regenerated, not only the active one.
            foreach (var t in targets)
                LutAutoImport.Regenerate((LutGenerator)t);
        }
    }

    internal static partial class MenuItems
    {
        static Texture2D Icon(string name)
        {
            // Scans every Texture2D asset and returns the first one whose name matches, or null if
            // none does. The cost grows with the number of textures in the project.
            return AssetDatabase.FindAssets("t:Texture2D").Select(guid => AssetDatabase.LoadAssetAtPath<Texture2D>(AssetDatabase.GUIDToAssetPath(guid))).FirstOrDefault(tex => tex.name == name);
        }

        [MenuItem("Assets/Create/2D/LutLight2D Asset", false, 10)]
        public static void CreateGrads(MenuCommand menuCommand)
        {
            var proj = LutProject.CreateInstance<LutProject>();
            // The asset stays in memory until the user confirms a name. DoCreateFileGrads then
            // writes it to disk at the chosen path.
            ProjectWindowUtil.StartNameEditingIfProjectWindowExists(proj.GetInstanceID(), ScriptableObject.CreateInstance<DoCreateFileGrads>(), $"{proj.name}.asset", Icon("LutLight2D_GradsIcon"), null);
        }

        [MenuItem("Assets/Create/2D/LutLight2D Gradients Table", false, 11)]
        public static void CreateGradsTable(MenuCommand menuCommand)
        {
            var gradsTable = GradientsTableEvaluator.CreateInstance<GradientsTableEvaluator>();
            ProjectWindowUtil.StartNameEditingIfProjectWindowExists(gradsTable.GetInstanceID(), ScriptableObject.CreateInstance<DoCreateFile>(), "GradsTableAsset.asset", Icon("LutLight2D_GradsIcon"), null);
        }

        class DoCreateFile : UnityEditor.ProjectWindowCallback.EndNameEditAction
        {
            public override void Action(int instanceId, string pathName, string resourceFile)
            {
                var asset = EditorUtility.InstanceIDToObject(instanceId);
                AssetDatabase.CreateAsset(asset, pathName);
                ProjectWindowUtil.ShowCreatedAsset(asset);
            }

            /// <summary>
            /// Cancelling only logs a message, and the in-memory instance is not saved as an asset.
            /// </summary>
            public override void Cancelled(int instanceId, string pathName, string resourceFile)
            {
                Debug.Log("Cancelled");
            }
        }

        class DoCreateFileGrads : UnityEditor.ProjectWindowCallback.EndNameEditAction
        {
            public override void Action(int instanceId, string pathName, string resourceFile)
            {
                var gradsTable = (LutProject)EditorUtility.InstanceIDToObject(instanceId);
                AssetDatabase.CreateAsset(gradsTable, pathName);
                ProjectWindowUtil.ShowCreatedAsset(gradsTable);
            }

            public override void Cancelled(int instanceId, string pathName, string resourceFile)
            {
                Debug.Log("Cancelled");
            }
        }
    }

    public class LutAutoImport : AssetPostprocessor
    {
        static LutAutoImport()
        {
            // The handler removes itself on its first call, so the regeneration pass runs once per
            // static initialisation.
            EditorApplication.update += Update;
        }

        static void Update()
        {
            EditorApplication.update -= Update;

            // Loads every LutGenerator asset in the project. Entries that fail to load come back
            // as null and are skipped below.
            var lutGens = AssetDatabase.FindAssets($"t:{nameof(LutGenerator)}").Select(guid => AssetDatabase.LoadAssetAtPath<LutGenerator>(AssetDatabase.GUIDToAssetPath(guid))).ToArray();
            
            for (int i =0; i < lutGens.Length; i++)
            {
                var lutGen = lutGens[i];
                if (lutGen == null)
                    continue;

                Regenerate(lutGen);
            }
        }

        internal static async void Regenerate(LutGenerator gen)
        {
            var comp = (IGenerator)gen.GetComponent(typeof(IGenerator));
            comp?.GenTexture();
            // AfterGenerate receives the texture whether or not an IGenerator component is
            // present.
            gen.AfterGenerate(gen.GetTexture());

            if (gen.assetTex != null)
                AssetDatabase.SaveAssetIfDirty(gen.assetTex);

            if (gen.aTex.Valid())
            {
                // A missing texture or a RenderTexture target marks the generator dirty, so that
                // the generator itself is saved.
                if (gen.aTex.v == null || gen.aTex.v is RenderTexture)
                    EditorUtility.SetDirty(gen);

                // Yields to a later tick before saving the texture. Because the method is async
                // void, callers continue before this part runs, and any exception here is not
                // returned to them.
                await System.Threading.Tasks.Task.Yield();

                // Only a texture with a non-empty name is saved.
                if (gen.aTex.v != null && gen.aTex.v.name != string.Empty)
                    AssetDatabase.SaveAssetIfDirty(gen.aTex.v);
            }
            EditorUtility.SetDirty(gen);
            AssetDatabase.SaveAssetIfDirty(gen);
        }
    }

}
