/*
 * Returns the weekly reward row for a mode, rank kind and rank.
 */
namespace Versus
{
    public class Utility
    {
        public static VersusNewResultRewardData GetDataByRankClass(eModeType modeType, eRankKind rankKind, int rank)
        {
            return VersusNewWeeklyResultRewardTBL.GetData(modeType, rankKind, rank);
        }
    }
}
