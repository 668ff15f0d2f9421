/*
 * Fills the tooltip with the item's name string from ItemTBL and its count, then shows it.
 */
using UnityEngine;

public class ItemToolTip : UIBase
{
    [SerializeField]
    private UILabel label_Name;
    [SerializeField]
    private UILabel label_Count;

    public void Show(ItemUnit item)
    {
        UIUtil.SetLabel(label_Name, ItemTBL.GetData(item.uID).nameStringID);
        UIUtil.SetLabel(label_Count, item.count.ToString());
        SetActive(true);
    }
}
