/*
 * Builds a scrolling list with one VersusWeeklyRewardListItem per Versus.eRankKind for a given
 * VersusInfo. Init makes a GameObjectPool of list items once. Apply empties the grid, adds one
 * item for each kind from UserRank up to but not including Count, then resets the scroll view and
 * repositions the grid.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 주간 보상 정보 목록 컨트롤
/// </summary>
public class RewardListGroupUI : UIBase
{
    [SerializeField]
    private UILabel label_List;
    [SerializeField]
    private UILabel label_Result;
    [SerializeField]
    private UILabel label_Reward;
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
        // The null check keeps repeated Init calls from creating a second pool.
        if (null == pool_ListItem)
        {
            var res_ListItem = UIManager.LoadOBJ(new UIResc(this.prefab_ListItem));
            pool_ListItem = GameObjectPool.MakeComponent(gameObject, res_ListItem, 5);
        }
        SetDefaultUI();
    }

    public override void Clear()
    {
        base.Clear();
    }

    private void ClearListItem()
    {
        // When Remove reports false, the grid is not repositioned.
        if (false == pool_ListItem.Remove(uiGrid.gameObject))
        {
            return;
        }
        uiGrid.Reposition();
    }

    private void SetDefaultUI()
    {
        UIUtil.SetLabel(this.label_List, 912080);
        UIUtil.SetLabel(this.label_Result, 912081);
        UIUtil.SetLabel(this.label_Reward, 912082);
    }

    public void Apply(VersusInfo vsInfo)
    {
        ClearListItem();
        {
            for (Versus.eRankKind eType = Versus.eRankKind.UserRank; eType < Versus.eRankKind.Count; ++eType)
            {
                AddItem(eType, vsInfo);
            }
        }
        RefreshScrollUI();
    }

    private void AddItem(Versus.eRankKind eType, VersusInfo vsInfo)
    {
        // A null pool result or a missing VersusWeeklyRewardListItem component skips that kind
        // silently.
        var item = pool_ListItem.AddChild(uiGrid.gameObject);
        if (null == item)
        {
            return;
        }

        var itemNodeUI = item.GetComponent<VersusWeeklyRewardListItem>();
        if (null == itemNodeUI)
        {
            return;
        }
        itemNodeUI.Apply(eType, vsInfo);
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
        // Scrolling is enabled only when the grid has more than 5 children. For example, 6
        // children turn it on and 5 leave it off.
        uiScrollView.enabled = uiGrid.transform.childCount > 5;
    }
}
