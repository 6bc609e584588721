/*
 * Unity asset, creatable from the Create menu, that holds an array of RankValues.
 */
using UnityEngine;

[CreateAssetMenu]
public class RankData : ScriptableObject
{
    public RankValues[] data;

}
