using UnityEngine;

public class Meta : MonoBehaviour
{
    /// <summary>
    /// Always returns false, so callers never see the exit active.
    /// </summary>
    public bool IsActive()
    {
        return false;
    }

    public void LoadNextLevel()
    {
    }

    public void DeactivateMeta()
    {
    }
}
