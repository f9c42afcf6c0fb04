/*
 * A subclass of GradientsTableEvaluator that adds no members, only a distinct type.
 */
namespace LutLight2D
{
    public class LutProject : GradientsTableEvaluator
    {
    }
}
