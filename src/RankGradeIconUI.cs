/*
 * Shows a rank class's icon sprite and name string, skipping any widget that is null.
 */
using UnityEngine;

public class RankGradeIconUI : UIBase
{
    [SerializeField]
    private UISprite sprite_Icon;
    [SerializeField]
    private UILabel label_Name;

    public void Apply(VersusUserGroupPointData classData)
    {
        UIUtil.SetSprite(sprite_Icon, classData.classIcon);
        UIUtil.SetLabel(label_Name, classData.classNameStringID);
    }
}
