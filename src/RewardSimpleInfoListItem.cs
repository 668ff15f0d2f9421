/*
 * Shows one reward row in one of two modes. Apply with a VersusInfo looks up a grade icon in the
 * weekly result reward table for the player's rank, or shows an empty-grade label instead. Apply
 * with an ItemUnit hides the grade icon and draws the item through the serialized item widget.
 */
using UnityEngine;

public class RewardSimpleInfoListItem : UIBase 
{
    [SerializeField]
    private GameObject go_GradeIcon;
    [SerializeField]
    private UILabel label_Name;
    [SerializeField]
    private UILabel label_GradeEmpty;
    [SerializeField] 
    private UISprite sprite_GradeIcon;

    [SerializeField]
    private Unit.ItemUnitUX uxRewardItem = new Unit.ItemUnitUX();

    public void Start()
    {
        UIUtil.SetLabel(label_GradeEmpty, 912079);
        // The label text is set once here; only the VersusInfo Apply shows the label again.
        UIUtil.SetActive(label_GradeEmpty, false);
    }

    public void Init( UIResc item_prefab )
    {
        if( null != uxRewardItem.goItemRoot )
        {
            uxRewardItem.Init( item_prefab, Singleton<ItemToolTip>.Inst );
        }
    }
    
    public void Apply( VersusInfo vsInfo )
    {
        UIUtil.SetActive( uxRewardItem.goItemRoot, false );

        int currRank = vsInfo.resultInfo.rank_Point;

        // Zero or negative rank points mean the player has no grade.
        if (currRank <= 0)
        {
            UIUtil.SetActive(go_GradeIcon, false);
            UIUtil.SetActive(sprite_GradeIcon, false);
            UIUtil.SetActive(label_GradeEmpty, true);
            return;
        }

        VersusNewResultRewardData dataRewardGrade = VersusNewWeeklyResultRewardTBL.GetData(vsInfo.modeType, Versus.eRankKind.UserRank, currRank);
        // If the table has no row for this mode and rank, the grade visibility is left unchanged.
        if (null == dataRewardGrade)
        {
            return;
        }

        UIUtil.SetActive(go_GradeIcon, true);
        UIUtil.SetActive(sprite_GradeIcon, true);
        UIUtil.SetActive(label_GradeEmpty, false);
        UIUtil.SetSprite(sprite_GradeIcon, dataRewardGrade.rankIcon);
        UIUtil.SetLabel(label_Name, Manage.Utility.GetString(900151)); // TOP유저
    }

    public void Apply( ItemUnit info )
    {
        // Invalid items leave the row untouched.
        if (false == info.isValid)
        {
            return;
        }

        go_GradeIcon.SetActive(false);

        if (null != uxRewardItem.gcItemUnit)
        {
            // The viewer is set before Apply so the item is drawn with these display settings.
            uxRewardItem.gcItemUnit.SetViewer(new Unit.ItemUnitUI.Viewer(true, true, 0.0f));
        }
        uxRewardItem.Apply(info, true);
    }
}
