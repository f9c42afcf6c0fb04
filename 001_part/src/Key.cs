using UnityEngine;

public class Key : MonoBehaviour
{
    public void Hide()
    {
    }

    public void Show()
    {
    }

    /// <summary>
    /// Always returns false, so no key ever reports being collected.
    /// </summary>
    public bool IsCollected()
    {
        return false;
    }
}
