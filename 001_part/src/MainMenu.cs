using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Empty body, so the play button loads no scene yet.
    /// </summary>
    public void PlayGame()
    {
    }
    public void LevelSelector()
    {
    }

    public void ExitGame()
    {
    }
}
