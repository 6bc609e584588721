using UnityEngine;

[CreateAssetMenu(fileName = "GameSettings", menuName = "GameSettings")]
public class GameSettings : ScriptableObject
{
    /// <summary>
    /// Appended to the share texts.
    /// </summary>
    public string facebookLinkText;
}
