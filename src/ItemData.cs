/// <summary>
/// One ItemTBL row; TableUtil fills its fields by header column name.
/// </summary>
public class ItemData
{
    public int uID;
    public ITEM_EFFECT_CATEGORY category;
    public int nameStringID;
    public string icon;
}
