/*
 * Opens the grade effect through MainUI, titles it for a new week, and shows the rank class whose
 * point range in the user's mode holds rankPoint.
 */
using UnityEngine;

public class EffectVersusGrade : UIBase
{
    [SerializeField]
    private UILabel label_Title;
    [SerializeField]
    private RankGradeIconUI uiRankGrade;

    public enum Type
    {
        NewWeek,
    }

    public static void Open(VersusInfo vsInfo, Type type)
    {
        EffectVersusGrade effect = MainUI.ActiveUI<EffectVersusGrade>(UI.EffectVersusGrade, new UIResc("Versus/EffectVersusGrade"), true);
        if (Type.NewWeek == type)
        {
            UIUtil.SetLabel(effect.label_Title, 912086); // 새로운 주간 시작
        }
        // GetData gives null when no row of the mode covers rankPoint, and Apply then throws on
        // it.
        effect.uiRankGrade.Apply(VersusUserGroupPointTBL.GetData(vsInfo.modeType, vsInfo.resultInfo.rankPoint));
    }
}
