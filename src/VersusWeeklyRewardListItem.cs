/*
 * Shows one row of the weekly reward list for one Versus.eRankKind. Apply stores the kind and
 * VersusInfo, and SetTitle and SetAchievement read them back. SetAchievement works out a value for
 * the kind, shows it, and passes it to SetRewardInfo. SetRewardInfo uses that value to look up the
 * reward row in VersusNewWeeklyResultRewardTBL and then either fills the reward icons or shows the
 * empty label.
 */
using UnityEngine;

public class VersusWeeklyRewardListItem : UIBase 
{
    [SerializeField]
    private UILabel label_Title;
    [SerializeField]
    private UILabel label_Achievement;
    [SerializeField]
    private UILabel label_RewardEmpty;
    [SerializeField]
    private GameObject go_RewardGroup;
    /// <summary>
    /// Indexed through eRewardIconType, so it needs at least three entries: money, then two items.
    /// </summary>
    [SerializeField]
    private Unit.ItemUnitUX[] uiRewardItems;
    
    private Versus.eRankKind currRewardType;
    private VersusInfo currVsInfo;

    /// <summary>
    /// A null vsInfo returns without changing anything, so the row keeps whatever it showed before.
    /// </summary>
    public void Apply(Versus.eRankKind eType, VersusInfo vsInfo)
    {
        if (null == vsInfo)
        {
            return;
        }

        currRewardType = eType;
        currVsInfo = vsInfo;

        SetTitle();
        SetAchievement();
    }

    private void SetTitle()
    {
        // A kind missing from the switch leaves the ID at 0 and passes that to SetLabel.
        int titleTextID = 0;
        switch (currRewardType)
        {
            case Versus.eRankKind.UserRank:         // 등급포인트
                titleTextID = 912026;
                break;
            case Versus.eRankKind.UserClass:        // 등급로열티
                titleTextID = 912027;
                break;
            case Versus.eRankKind.MaxSuccessive:    // 최대연승수
                titleTextID = 912028;
                break;
            case Versus.eRankKind.HomeRun:          // 홈런포인트
                titleTextID = 912029;
                break;
            case Versus.eRankKind.StrikeOut:        // 삼진포인트
                titleTextID = 912030;
                break;
        }
        UIUtil.SetLabel(label_Title, titleTextID);
    }

    private void SetAchievement()
    {
        int rankValue = 0;
        string rankText = string.Empty;

        switch (currRewardType)
        {
            case Versus.eRankKind.UserRank:
                {
                    rankValue = currVsInfo.resultInfo.rank_Point;
                    rankText = Manage.Utility.GetStringFormat(900414, rankValue);
                }
                break;
            // The class is shown only once playCount reaches playCountForDefaultReward. Below that
            // the value stays 0 and the row shows the not-achieved text.
            case Versus.eRankKind.UserClass:
                {
                    VersusDefineData def_data = VersusDefineTBL.GetData();
                    if (def_data.playCountForDefaultReward <= currVsInfo.resultInfo.playCount)
                    {
                        // rankPoint is replaced by classID when class data is found. The reward
                        // lookup for this kind is therefore keyed by class ID, not by points.
                        rankValue = currVsInfo.resultInfo.rankPoint;
                        VersusUserGroupPointData classData = VersusUserGroupPointTBL.GetData(currVsInfo.modeType, currVsInfo.resultInfo.rankPoint);
                        if (classData != null)
                        {
                            rankText = Manage.Utility.GetString(classData.classNameStringID);
                            rankValue = classData.classID;
                        }
                    }
                }
                break;
            case Versus.eRankKind.MaxSuccessive:
                {
                    rankValue = currVsInfo.resultInfo.rank_Successive;
                    rankText = Manage.Utility.GetStringFormat(900414, rankValue);
                }
                break;
            case Versus.eRankKind.HomeRun:
                {
                    rankValue = currVsInfo.resultInfo.rank_HomeRun;
                    rankText = Manage.Utility.GetStringFormat(900414, rankValue);
                }
                break;
            case Versus.eRankKind.StrikeOut:
                {
                    rankValue = currVsInfo.resultInfo.rank_StrikeOut;
                    rankText = Manage.Utility.GetStringFormat(900414, rankValue);
                }
                break;
        }

        // Any kind whose value ends at 0 shows string 912079 instead of the formatted text.
        if (0 == rankValue)
        {
            rankText = Manage.Utility.GetString(912079);
        }

        UIUtil.SetLabel(label_Achievement, rankText);

        SetRewardInfo(rankValue);
    }

    private void SetRewardInfo(int rank)
    {
        // This check always uses the tier for rankPoint, whatever the row's kind. A missing tier
        // hides the rewards even if a reward row exists for the rank.
        VersusUserGroupPointData classData = VersusUserGroupPointTBL.GetData(currVsInfo.modeType, currVsInfo.resultInfo.rankPoint);

        if (classData != null)
        {
            VersusNewResultRewardData rewardData = VersusNewWeeklyResultRewardTBL.GetData(currVsInfo.modeType, currRewardType, rank);

            if (rewardData != null)
            {
                UIUtil.SetActive(label_RewardEmpty, false);
                UIUtil.SetActive(go_RewardGroup, true);
                SetRewardIcon(currVsInfo, rewardData);
            }
            else
            {
                UIUtil.SetActive(go_RewardGroup, false);
                UIUtil.SetActive(label_RewardEmpty, true);
            }

        }
        else
        {
            UIUtil.SetActive(go_RewardGroup, false);
            UIUtil.SetActive(label_RewardEmpty, true);
        }
    }

    /// <summary>
    /// Every slot is re-initialised with the 42-size item unit resource and the shared ItemToolTip
    /// before being filled.
    /// </summary>
    private void SetRewardIcon(VersusInfo vsInfo, VersusNewResultRewardData rewardData)
    {   
        for (int i = 0; i < uiRewardItems.Length; i++)
        {
            uiRewardItems[i].Init(new UIResc(AppResc.uiItemUnit42R), Singleton<ItemToolTip>.Inst);
        }

        // 별반드시 첫번째 아이템은 보상은 골드이다 
        var moneyItemData = ItemTBL.GetDataByCategory(ITEM_EFFECT_CATEGORY.GameMoney);
        // Slot 0 always gets the game money item, with rewardMoney cast to int.
        uiRewardItems[(int)eRewardIconType.Money].Apply(new ItemUnit(moneyItemData.uID, (int)rewardData.rewardMoney), true);

        //골드 이외 아의템은 ItemID가 0보다 크면 표시
        if (0 < rewardData.rewardItemId1)
        {
            uiRewardItems[(int)eRewardIconType.Item1].Apply(new ItemUnit(rewardData.rewardItemId1, rewardData.rewardItemValue1), true);
        }
        else
        {
            UIUtil.SetActive(uiRewardItems[(int)eRewardIconType.Item1].goItemRoot, false);
        }
        
        if (0 < rewardData.rewardItemId2)
        {
            uiRewardItems[(int)eRewardIconType.Item2].Apply(new ItemUnit(rewardData.rewardItemId2, rewardData.rewardItemValue2), true);
        }
        else
        {
            UIUtil.SetActive(uiRewardItems[(int)eRewardIconType.Item2].goItemRoot, false);
        }
    }

    /// <summary>
    /// Slot order in uiRewardItems.
    /// </summary>
    public enum eRewardIconType
    {
        Money = 0,
        Item1,
        Item2,
    }
}
