/*
 * Level exit that fires the shared LevelLoad transition trigger, marks the level finished and
 * loads the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Meta : MonoBehaviour
{
    public LevelLoad levelLoad;

    /// <summary>
    /// The exit is active while its object is.
    /// </summary>
    public bool IsActive()
    {
        return gameObject.activeSelf;
    }

    public void LoadNextLevel()
    {
        levelLoad.transition.SetTrigger("Start");
        levelLoad.acabado = true;
        // Adds one to the build index, so scene 2 loads scene 3.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void DeactivateMeta()
    {
        gameObject.SetActive(false);
    }
}
