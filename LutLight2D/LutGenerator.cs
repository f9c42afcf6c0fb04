using UnityEngine;

namespace LutLight2D
{
    public class LutGenerator : MonoBehaviour, IGenerator
    {
        public GradientsTableEvaluator table;
        public int width = 256;
        public Texture2D assetTex;
        public Optional<Texture> aTex = new();
        Texture2D lut;

        public Texture GetTexture() => lut;

        public void GenTexture()
        {
            lut ??= new Texture2D(width, 1);
            lut.Reinitialize(width, table.gradients.Length);
            for (int y = 0; y < lut.height; y++)
                for (int x = 0; x < width; x++)
                    lut.SetPixel(x, y, table.gradients[y].Evaluate(x / (width - 1f)));
            lut.Apply();
        }

        public void AfterGenerate(Texture tex)
        {
            Copy(tex, assetTex);
            if (aTex.Valid())
                Copy(tex, aTex.v as Texture2D);
        }

        static void Copy(Texture tex, Texture2D to)
        {
            if (!(tex is Texture2D from) || to == null)
                return;
            to.Reinitialize(from.width, from.height);
            to.SetPixels(from.GetPixels());
            to.Apply();
#if UNITY_EDITOR
            UnityEditor.EditorUtility.SetDirty(to);
#endif
        }
    }
}
