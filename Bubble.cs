using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Bubble : MonoBehaviour
{
    /// <summary>
    /// Scales the bubble to the given size.
    /// </summary>
    public void SetSize(int newSize)
    {
        transform.localScale = new Vector3(newSize, newSize, 1f);
    }

    public void OnDeathAnimationComplete()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public (int, int) GetPointCount()
    {
        // Collected (hidden) points and all points in the level.
        Point[] points = FindObjectsOfType<Point>(true);
        return (points.Count(p => !p.IsVisible()), points.Length);
    }
}
