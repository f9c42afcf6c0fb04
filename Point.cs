using UnityEngine;

public class Point : MonoBehaviour
{
    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Remove()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// A point is visible while it is shown.
    /// </summary>
    public bool IsVisible()
    {
        return gameObject.activeSelf;
    }
}
