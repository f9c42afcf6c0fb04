using UnityEngine;

public class LevelLoad : MonoBehaviour
{
    public Animator transition;
    /// <summary>
    /// Starts false for every new instance; nothing here ever sets it.
    /// </summary>
    public bool acabado = false;
}
