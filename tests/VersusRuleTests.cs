/*
 * Checks versus-mode helpers without UI: table lookups by mode and value, summing of reward items,
 * and GameObjectPool's reuse of copies.
 */
using System.Linq;
using UnityEngine;
using Versus;
using Xunit;

public class VersusRuleTests
{
    [Fact]
    public void TablesFindTheRowWhoseRangeHoldsTheValue()
    {
        // Rows are chosen by range: 999 is class 1, 1000 starts class 2, and 3000 is the first
        // top-rank point.
        Assert.Equal(1, VersusUserGroupPointTBL.GetData(eModeType.Action, 999).classID);
        Assert.Equal(2, VersusUserGroupPointTBL.GetData(eModeType.Action, 1000).classID);
        Assert.False(VersusUserGroupPointTBL.GetData(eModeType.Action, 2999).isTopRank);
        Assert.True(VersusUserGroupPointTBL.GetData(eModeType.Action, 3000).isTopRank);

        // Rank 0, rank 101 and HomeRun rank 11 fall outside every row and give null; ranks 2
        // through 10 share the top-10 row.
        Assert.Null(VersusNewWeeklyResultRewardTBL.GetData(eModeType.Action, eRankKind.UserRank, 0));
        Assert.Equal("rank_top1", VersusNewWeeklyResultRewardTBL.GetData(eModeType.Action, eRankKind.UserRank, 1).rankIcon);
        Assert.Equal("rank_top10", VersusNewWeeklyResultRewardTBL.GetData(eModeType.Action, eRankKind.UserRank, 2).rankIcon);
        Assert.Equal("rank_top10", VersusNewWeeklyResultRewardTBL.GetData(eModeType.Action, eRankKind.UserRank, 10).rankIcon);
        Assert.Null(VersusNewWeeklyResultRewardTBL.GetData(eModeType.Action, eRankKind.UserRank, 101));
        Assert.Null(VersusNewWeeklyResultRewardTBL.GetData(eModeType.Action, eRankKind.HomeRun, 11));
        Assert.Equal(5000, VersusNewWeeklyResultRewardTBL.GetData(eModeType.Simulation, eRankKind.UserRank, 1).rewardMoney);
        // Utility.GetDataByRankClass must return the very row object the table holds.
        Assert.Same(VersusNewWeeklyResultRewardTBL.GetData(eModeType.Action, eRankKind.UserClass, 4), Utility.GetDataByRankClass(eModeType.Action, eRankKind.UserClass, 4));
    }

    [Fact]
    public void TotalRewardSumsTheSameItem()
    {
        var totalItems = Scene.TopUser().rewardInfo.GetTotalRewardItem();
        // Items with the same ID merge into one entry with the summed count, and the sequence must
        // come in this order.
        Assert.Equal(new[] { "1:10000", "3001:3", "3003:1" }, totalItems.Select(item => item.uID + ":" + item.count));
    }

    [Fact]
    public void PoolReusesItsCopies()
    {
        GameObject parent = new GameObject("parent");
        GameObjectPool pool = GameObjectPool.MakeComponent(new GameObject("owner"), new GameObject("prefab"), 1);
        // Remove on a parent holding no pooled copy gives false.
        Assert.False(pool.Remove(parent));

        GameObject first = pool.AddChild(parent);
        Assert.NotSame(first, pool.AddChild(parent));
        Assert.Equal(2, parent.transform.childCount);

        // Remove detaches and deactivates every copy under the parent; the next AddChild
        // reactivates the first copy instead of making a new one.
        Assert.True(pool.Remove(parent));
        Assert.Equal(0, parent.transform.childCount);
        Assert.False(first.activeSelf);
        Assert.Same(first, pool.AddChild(parent));
        Assert.True(first.activeSelf);
    }
}
