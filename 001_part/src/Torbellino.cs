using UnityEngine;

public class Torbellino : MonoBehaviour
{
    public Vector3 GetPosition()
    {
        // Returns default, the zero vector, regardless of the object's transform.
        return default;
    }

    public void DisableVisuals()
    {
    }

    public void EnableVisuals()
    {
    }
}
