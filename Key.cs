using UnityEngine;

public class Key : MonoBehaviour
{
    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// A key is collected while it is hidden.
    /// </summary>
    public bool IsCollected()
    {
        return !gameObject.activeSelf;
    }
}
