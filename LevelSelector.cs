/*
 * Loads the scene whose build index is passed to SelectLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelector : MonoBehaviour
{

    public Button[] levelButtons;

    public void SelectLevel(int levelIndex)
    {
        SceneManager.LoadScene(levelIndex);
    }
}
