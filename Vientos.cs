using UnityEngine;

public class Vientos : MonoBehaviour
{
    public void SetVisibility(bool isVisible)
    {
        GetComponent<SpriteRenderer>().enabled = isVisible;
    }

    /// <summary>
    /// Turns the wind about z by the given degrees.
    /// </summary>
    public void RotateObject(float degrees)
    {
        transform.Rotate(0f, 0f, degrees);
    }
}
