/*
 * Fills the summary side of the weekly reward box. It shows a grade icon taken from
 * resultInfo.rankPoint and a rank number from resultInfo.rank_Point. It also lists a grade entry
 * followed by the valid items from rewardInfo.GetTotalRewardItem(). List entries come from a
 * GameObjectPool created once in Init. Each Apply clears the grid before adding entries and then
 * refreshes the scroll view.
 */
using UnityEngine;

public class RewardSimpleInfoGroupUI : UIBase 
{
    [SerializeField]
    private UILabel label_GradeTitle;
    [SerializeField]
    private UILabel label_RankTitle;
    [SerializeField]
    private UILabel label_RewardTitle;
    [SerializeField]
    private UILabel label_Desc;
    [SerializeField]
    private RankGradeIconUI uiRankGrade;
    [SerializeField]
    private UILabel label_RankValue;
    
    [SerializeField]
    private UIScrollView uiScrollView;
    [SerializeField]
    private UIGrid uiGrid;
    [SerializeField]
    private UIBase prefab_ListItem;
    private GameObjectPool pool_ListItem;

    public override void Init()
    {
        base.Init();

        if (null == pool_ListItem)
        {
            var res_ListItem = UIManager.LoadOBJ(new UIResc(this.prefab_ListItem));
            pool_ListItem = GameObjectPool.MakeComponent(gameObject, res_ListItem, 4);
        }

        SetDefaultUI();
    }

    public override void Clear()
    {
        base.Clear();
    }

    private void ClearListItem()
    {
        if (false == pool_ListItem.Remove(uiGrid.gameObject))
        {
            return;
        }
        uiGrid.Reposition();
    }

    private void SetDefaultUI()
    {
        UIUtil.SetLabel(this.label_GradeTitle, 912076);
        UIUtil.SetLabel(this.label_RankTitle, 912077);
        UIUtil.SetLabel(this.label_RewardTitle, 912078);
        UIUtil.SetLabel(this.label_Desc, 912085);
    }

    public void Apply(VersusInfo vsInfo)
    {
        SetFinalGrade(vsInfo);
        // The rank shown comes from rank_Point, while the grade icon above uses rankPoint. These
        // are two separate fields.
        SetFinalRank(vsInfo.resultInfo.rank_Point);

        SetRewardList(vsInfo);
    }

    private void SetFinalGrade(VersusInfo vsInfo)
    {
        SetActiveClassSprite(true);

        VersusUserGroupPointData classData = VersusUserGroupPointTBL.GetData(vsInfo.modeType, vsInfo.resultInfo.rankPoint);
        uiRankGrade.Apply(classData);
    }

    private void SetActiveClassSprite(bool isActive)
    {
        uiRankGrade.SetActive(isActive);
    }

    /// <summary>
    /// A positive rank shows as its number. Zero or a negative value shows string 913063 instead.
    /// </summary>
    private void SetFinalRank(int rank)
    {
        if (0 < rank)
        {
            UIUtil.SetLabel(this.label_RankValue, rank.ToString());
        }
        else
        {
            UIUtil.SetLabel(this.label_RankValue, 913063); // 미등급
        }
    }

    /// <summary>
    /// The grade entry is always added first, so it sits at the top of the grid.
    /// </summary>
    private void SetRewardList(VersusInfo vsInfo)
    {
        ClearListItem();

        AddGradeItem(vsInfo);

        var rewardList = vsInfo.rewardInfo.GetTotalRewardItem();
        int rewardCount = rewardList.Count;
        for (int i = 0; i < rewardCount; ++i)
        {
            ItemUnit info = rewardList[i];
            if (false == info.isValid)
            {
                continue;
            }
            // The index passed is the position in the source list, so skipped invalid items leave
            // gaps in the names. For example, a list of valid, invalid, valid gives the names
            // _Reward_0 and _Reward_2.
            AddRewardItem(info, i);
        }

        RefreshScrollUI();
    }

    /// <summary>
    /// Looks up the UserRank reward row for rank_Point and shows the grade entry only when IsRanker
    /// accepts it.
    /// </summary>
    private void AddGradeItem(VersusInfo vsInfo)
    {
        var item = pool_ListItem.AddChild(uiGrid.gameObject);
        if (null == item)
        {
            return;
        }

        var itemNodeUI = item.GetComponent<RewardSimpleInfoListItem>();
        if (null == itemNodeUI)
        {
            return;
        }

        VersusNewResultRewardData rewardData = Versus.Utility.GetDataByRankClass(vsInfo.modeType, Versus.eRankKind.UserRank, vsInfo.resultInfo.rank_Point);
        // On rejection, the pooled item is deactivated instead of removed, so it still stays a
        // child of the grid.
        if (rewardData == null || !IsRanker(rewardData, vsInfo))
        {
            item.SetActive(false);
            itemNodeUI.SetActive(false);
            return;
        }
        else
        {
            itemNodeUI.Apply(vsInfo);
            itemNodeUI.name = "RewardSimpleInfoListItem_Grade";
        }
    }

    private void AddRewardItem(ItemUnit info, int index)
    {
        var item = pool_ListItem.AddChild(uiGrid.gameObject);
        if (null == item)
        {
            return;
        }

        var itemNodeUI = item.GetComponent<RewardSimpleInfoListItem>();
        if (null == itemNodeUI)
        {
            return;
        }

        // Each reward entry is initialised with the 64-size item unit resource before Apply fills
        // it.
        itemNodeUI.Init(new UIResc(AppResc.uiItemUnit64R));
        itemNodeUI.Apply(info);
        itemNodeUI.name = string.Format("RewardSimpleInfoListItem_Reward_{0}", index);
    }

    private void RefreshScrollUI()
    {
        if (null != uiScrollView)
        {
            uiScrollView.ResetPosition();
        }
        if (null != uiGrid)
        {
            uiGrid.repositionNow = true;
        }
        // The scroll threshold here is more than 4 children, and the count includes a deactivated
        // grade entry if one was added.
        uiScrollView.enabled = uiGrid.transform.childCount > 4;
    }

    /// <summary>
    /// Returns true only when three conditions hold. The data must be non-null, the tier for
    /// rankPoint must be marked isTopRank, and the row's rankIcon must not be "-".
    /// </summary>
    private bool IsRanker(VersusNewResultRewardData inData, VersusInfo vsInfo)
    {
        if (null == inData)
        {
            return false;
        }

        VersusUserGroupPointData rankerData = VersusUserGroupPointTBL.GetData(vsInfo.modeType, vsInfo.resultInfo.rankPoint);
        if (!rankerData.isTopRank)
        {
            return false;
        }

        if (inData.rankIcon.Equals("-"))
        {
            return false;
        }
        return true;
    }
}
