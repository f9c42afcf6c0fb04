using UnityEngine;

public class LevelLoad : MonoBehaviour
{
    public Animator transition;
    /// <summary>
    /// Starts false for every new instance; Meta sets it when the level is done.
    /// </summary>
    public bool acabado = false;
}
