/// <summary>
/// One weekly reward row: mode, rank kind, an inclusive rank range, icon, money and two item
/// rewards.
/// </summary>
public class VersusNewResultRewardData
{
    public Versus.eModeType modeType;
    public Versus.eRankKind rankKind;
    public int minRank;
    public int maxRank;
    public string rankIcon;
    public long rewardMoney;
    public int rewardItemId1;
    public int rewardItemValue1;
    public int rewardItemId2;
    public int rewardItemValue2;
}
