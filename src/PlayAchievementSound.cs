/*
 * Plays the achievement clip once through the audio manager's UI mixer.
 */
using UnityEngine;

public class PlayAchievementSound : MonoBehaviour
{
    public void PlaySound() { AudioManager.instance.PlayOneShotUiMixer(AudioManager.instance.audioFiles.achievementAudio); }
}
