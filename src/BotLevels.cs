/*
 * Asset holding a random flag and two lists of level names.
 */
using UnityEngine;
using System.Collections.Generic;

[CreateAssetMenu(fileName = "BotLevels")]
public class BotLevels : ScriptableObject
{
    public bool random;
    public List<string> levelNames;
    public List<string> easeLevelNames;
}
