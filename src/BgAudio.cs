/*
 * Pairs a scene-name prefix string with a background audio clip.
 */
using UnityEngine;

[System.Serializable]
public class BgAudio
{
    public string sceneNameStartsWith;
    public AudioClip bgTheme;
}
