using UnityEngine;
using UnityEngine.Audio;

public class SettingsMenu : MonoBehaviour
{
    public AudioMixer audioMixer;

    /// <summary>
    /// SetVolume sets the mixer's volume, ChangeVolume the listener's.
    /// </summary>
    public void SetVolume(float volume)
    {
        audioMixer.SetFloat("volume", volume);
    }

    public void Fullscreen(bool isFullscreen)
    {
        Screen.fullScreen = isFullscreen;
    }

    public void ChangeVolume(float AudioVolume)
    {
        AudioListener.volume = AudioVolume;
    }
}
