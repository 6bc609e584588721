/*
 * Publishes itself on Awake as the static Instance that holds the bot level.
 */
using UnityEngine;

public class PlayerGlobalSettings : MonoBehaviour
{
    public static PlayerGlobalSettings Instance;

    public int botLevel;

    void Awake() { Instance = this; }
}
