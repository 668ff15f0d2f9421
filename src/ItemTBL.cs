/*
 * Loads ItemTBL once and returns the first row matching a uID or a category, or null when none
 * matches.
 */
using System.Collections.Generic;

public class ItemTBL
{
    private static readonly List<ItemData> datas = TableUtil.Load<ItemData>("ItemTBL");

    public static ItemData GetData(int uID)
    {
        return datas.Find(data => data.uID == uID);
    }

    public static ItemData GetDataByCategory(ITEM_EFFECT_CATEGORY category)
    {
        return datas.Find(data => data.category == category);
    }
}
