/*
 * Holds the game settings and the notification scheduler on a singleton that Awake publishes as
 * the static instance.
 */
using UnityEngine;

public class GlobalController : MonoBehaviour
{
    public static GlobalController instance;

    public GameSettings gameSettings;
    public LocalNotifications notifications = new LocalNotifications();

    void Awake() { instance = this; }
}
