/// <summary>
/// Weekly versus results: ranks, rank points and play count.
/// </summary>
public class VersusResultInfo
{
    public int rank_Point;
    public int rankPoint;
    public int playCount;
    public int rank_Successive;
    public int rank_HomeRun;
    public int rank_StrikeOut;
}
