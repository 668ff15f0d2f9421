/*
 * Container popup that passes one VersusInfo to its two child groups, a summary group and a
 * per-kind list group. The static Open activates it through MainUI, applies the data and shows it.
 * Closing it by button, back key or the static Close always opens EffectVersusGrade with the
 * stored info and type NewWeek before the box is hidden.
 */
using UnityEngine;

/// <summary>
/// 주간 보상 정보 보기
/// </summary>
public class VersusWeeklyRewardBoxUI : UIBase
{
    [SerializeField]
    private RewardSimpleInfoGroupUI uiRewardSimpleInfo;
    [SerializeField]
    private RewardListGroupUI uiRewardListGroup;

    /// <summary>
    /// Stored by Apply and handed to EffectVersusGrade on close. It is null if the box is closed
    /// before any Apply.
    /// </summary>
    public VersusInfo curInfo { get; private set; }

    public override void Init()
    {
        base.Init();

        // Either child may be left unassigned, and each is initialised only if present.
        if (uiRewardSimpleInfo != null)
        {
            uiRewardSimpleInfo.Init();
        }

        if (uiRewardListGroup != null)
        {
            uiRewardListGroup.Init();
        }
    }

    public override void Clear()
    {
        base.Clear();
    }

    public override bool OnBackKey()
    {
        OnClose();
        return true;
    }

    /// <summary>
    /// Opens the grade effect before hiding this box.
    /// </summary>
    public void OnClose()
    {
        AppSound.PlayUISound(UIEffectSound.Cancel);
        EffectVersusGrade.Open(curInfo, EffectVersusGrade.Type.NewWeek);
        SetActive( false );
    }

    public void Open()
    {
        SetActive( true );        
    }

    public void Apply( VersusInfo vsInfo )
    {
        curInfo = vsInfo;

        if( uiRewardSimpleInfo )
        {
            uiRewardSimpleInfo.Apply( vsInfo );
        }

        if( uiRewardListGroup )
        {
            uiRewardListGroup.Apply( vsInfo );
        }        
    }
    
    /// <summary>
    /// Apply runs before Open, so the children are filled before the box becomes visible. It
    /// returns null with nothing applied if MainUI.ActiveUI gives null.
    /// </summary>
    public static VersusWeeklyRewardBoxUI Open( VersusInfo vsInfo )
    {
        var versusWeeklyRewardBoxUI = MainUI.ActiveUI<VersusWeeklyRewardBoxUI>(
            UI.VersusWeeklyRewardBox,
            new UIResc("Versus/VersusWeeklyRewardBoxUI"),
            false,
            false);
        if ( versusWeeklyRewardBoxUI != null )
        {
            versusWeeklyRewardBoxUI.Apply(vsInfo);
            versusWeeklyRewardBoxUI.Open();
        }
        return versusWeeklyRewardBoxUI;
    }

    public static void Close()
    {
        // The box is first taken out through MainUI.InactiveUI, then OnClose still plays the sound
        // and opens the grade effect.
        VersusWeeklyRewardBoxUI versusWeeklyRewardBoxUI = MainUI.InactiveUI<VersusWeeklyRewardBoxUI>( UI.VersusWeeklyRewardBox );
        if( versusWeeklyRewardBoxUI != null )
        {
            versusWeeklyRewardBoxUI.OnClose();            
        }
    }
}
