/*
 * Maps shield types to effect objects for lookup by predicate.
 */
using UnityEngine;
using Ragdoll.Upgrades;

[System.Serializable]
public struct ShieldEffects
{
    public Effects[] shieldEffects;

    /// <summary>
    /// If no entry matches, Array.Find yields a default entry, so the returned shield is null.
    /// </summary>
    public GameObject GetMainEffect(System.Predicate<Effects> match)
    {
        return System.Array.Find(shieldEffects, match).shield;
    }

    [System.Serializable]
    public struct Effects
    {
        public ShieldType type;
        public GameObject shield;
    }
}
