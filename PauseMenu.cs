/*
 * Pauses by showing a panel and setting time scale to zero; resume hides it and restores normal
 * speed.
 */
using System.IO.IsolatedStorage;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UIElements;

public class PauseMenu : MonoBehaviour
{
    public GameObject panel;

    public void pause()
    {
        panel.SetActive(true);
        Time.timeScale = 0f;
    }

    public void resume()
    {
        panel.SetActive(false);
        Time.timeScale = 1f;
    }

    public void restart()
    {
        // Time scale persists across scene loads, so restore it before reloading.
        Time.timeScale = 1f;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void loadMenu()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("MainMenu");
    }
}
