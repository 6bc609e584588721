/// <summary>
/// One entry of a RankData asset.
/// </summary>
[System.Serializable]
public class RankValues
{
}
