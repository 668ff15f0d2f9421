/// <summary>
/// Two message ids, Ok and Cancel.
/// </summary>
public enum MsgID
{
    Ok,
    Cancel,
}
