/// <summary>
/// An item id and count; valid only when both are positive, so (1, 0) is not valid.
/// </summary>
public class ItemUnit
{
    public int uID;
    public int count;

    public ItemUnit(int uID, int count)
    {
        this.uID = uID;
        this.count = count;
    }

    public bool isValid
    {
        get { return 0 < uID && 0 < count; }
    }
}
