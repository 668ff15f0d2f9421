/// <summary>
/// A user's versus mode, results and rewards; results and rewards start as empty objects.
/// </summary>
public class VersusInfo
{
    public Versus.eModeType modeType;
    public VersusResultInfo resultInfo = new VersusResultInfo();
    public VersusRewardInfo rewardInfo = new VersusRewardInfo();
}
