using UnityEngine;

public class Vientos : MonoBehaviour
{
    public void SetVisibility(bool isVisible)
    {
    }

    /// <summary>
    /// Empty body, so any degrees value leaves the rotation unchanged.
    /// </summary>
    public void RotateObject(float degrees)
    {
    }
}
