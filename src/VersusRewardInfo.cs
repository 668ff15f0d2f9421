/*
 * GetTotalRewardItem sums counts of equal uIDs into new ItemUnit objects in first-seen order and
 * leaves rewardItems unchanged, so (3001, 2) and (3001, 1) become one (3001, 3).
 */
using System.Collections.Generic;

public class VersusRewardInfo
{
    public List<ItemUnit> rewardItems = new List<ItemUnit>();

    public List<ItemUnit> GetTotalRewardItem()
    {
        List<ItemUnit> totalItems = new List<ItemUnit>();
        foreach (ItemUnit item in rewardItems)
        {
            ItemUnit totalItem = totalItems.Find(total => total.uID == item.uID);
            if (null == totalItem)
            {
                totalItems.Add(new ItemUnit(item.uID, item.count));
            }
            else
            {
                totalItem.count += item.count;
            }
        }
        return totalItems;
    }
}
