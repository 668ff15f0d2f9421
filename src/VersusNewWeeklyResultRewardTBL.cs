/*
 * Loads the weekly reward table once and returns the first row with the given mode and kind whose
 * inclusive rank range holds rank, or null. A row with minRank 1 and maxRank 10 matches rank 10.
 */
using System.Collections.Generic;

public class VersusNewWeeklyResultRewardTBL
{
    private static readonly List<VersusNewResultRewardData> datas = TableUtil.Load<VersusNewResultRewardData>("VersusNewWeeklyResultRewardTBL");

    public static VersusNewResultRewardData GetData(Versus.eModeType modeType, Versus.eRankKind rankKind, int rank)
    {
        return datas.Find(data => data.modeType == modeType && data.rankKind == rankKind && data.minRank <= rank && rank <= data.maxRank);
    }
}
