/*
 * Holds an array of Gradient values on a ScriptableObject asset.
 */
using UnityEngine;

namespace LutLight2D
{
    public class GradientsTableEvaluator : ScriptableObject
    {
        public Gradient[] gradients;
    }
}
