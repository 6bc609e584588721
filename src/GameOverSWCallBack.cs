/*
 * Broadcasts "gameOverSW" when Unity reports this object's particle system stopped.
 */
using UnityEngine;

public class GameOverSWCallBack : MonoBehaviour
{
    void OnParticleSystemStopped() { Messenger.Broadcast("gameOverSW"); }
}
