using UnityEngine;

public class Point : MonoBehaviour
{
    public void Hide()
    {
    }

    public void Show()
    {
    }

    public void Remove()
    {
    }

    /// <summary>
    /// Always returns false, so every point reads as not visible.
    /// </summary>
    public bool IsVisible()
    {
        return false;
    }
}
