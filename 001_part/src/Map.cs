using UnityEngine;

public class Map : MonoBehaviour
{
    /// <summary>
    /// Always returns false, so no position is treated as wall.
    /// </summary>
    public bool IsWall()
    {
        return false;
    }

    public void DeleteTile(Vector3 worldPosition)
    {
    }

    public void ResetTilemap()
    {
    }
}
