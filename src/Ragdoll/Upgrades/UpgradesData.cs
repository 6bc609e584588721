/*
 * Publishes itself on Awake as the static Instance that holds the other player's upgrade lists.
 */
using UnityEngine;

namespace Ragdoll.Upgrades
{
    public class UpgradesData : MonoBehaviour
    {
        public static UpgradesData Instance;

        public PlayerUpgrades otherPlayer = new PlayerUpgrades();

        void Awake() { Instance = this; }
    }
}
