using UnityEngine;

[System.Serializable]
public class AudioFiles
{
    public AudioClip achievementAudio;
}

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    public AudioFiles audioFiles = new AudioFiles();
    /// <summary>
    /// The source whose output feeds the UI mixer.
    /// </summary>
    public AudioSource uiMixerSource;

    void Awake() { instance = this; }

    public void PlayOneShotUiMixer(AudioClip clip) { uiMixerSource.PlayOneShot(clip); }
}
