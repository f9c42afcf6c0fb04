using UnityEngine;
using UnityEngine.Audio;

public class SettingsMenu : MonoBehaviour
{
    /// <summary>
    /// Both volume methods are empty, so no slider value changes audio.
    /// </summary>
    public void SetVolume(float volume)
    {
    }

    public void Fullscreen(bool isFullscreen)
    {
    }

    public void ChangeVolume(float AudioVolume)
    {
    }
}
