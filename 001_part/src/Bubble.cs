using UnityEngine;

public class Bubble : MonoBehaviour
{
    /// <summary>
    /// Empty body, so calling this changes nothing on the bubble.
    /// </summary>
    public void SetSize(int newSize)
    {
    }

    public void OnDeathAnimationComplete()
    {
    }

    public (int, int) GetPointCount()
    {
        // Returns default, so both counts are always zero here.
        return default;
    }
}
