/// <summary>
/// Names of UI windows; Singleton parses type names into these.
/// </summary>
public enum UI
{
    MessageLogoBox,
    VersusWeeklyRewardBox,
    WaitingUI,
    ItemToolTip,
    EffectVersusGrade,
}
