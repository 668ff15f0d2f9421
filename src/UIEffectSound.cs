/// <summary>
/// Sounds AppSound plays, each loaded as Sound/UI_ plus the member name.
/// </summary>
public enum UIEffectSound
{
    Ok,
    Cancel,
}
