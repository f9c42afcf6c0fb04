using System.IO.IsolatedStorage;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UIElements;

public class PauseMenu : MonoBehaviour
{
    /// <summary>
    /// Lowercase names must match the UI event bindings exactly, or buttons lose them.
    /// </summary>
    public void pause()
    {
    }

    public void resume()
    {
    }

    public void restart()
    {
    }

    public void loadMenu()
    {
    }
}
