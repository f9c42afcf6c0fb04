/*
 * Declares a single GenTexture method, which LutGenerator implements to fill its texture.
 */
namespace LutLight2D
{
    public interface IGenerator
    {
        void GenTexture();
    }
}
