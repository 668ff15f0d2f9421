/// <summary>
/// A versus settings row; playCountForDefaultReward is its only field.
/// </summary>
public class VersusDefineData
{
    public int playCountForDefaultReward;
}
