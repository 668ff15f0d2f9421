/// <summary>
/// Button layouts for a message box; Ok with Cancel is the only one.
/// </summary>
public enum MsgButton
{
    OkCancel,
}
