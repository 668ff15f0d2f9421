/*
 * Pairs a slot root with the item unit instantiated inside it. Init creates the unit only on its
 * first call but passes the tooltip every time. Apply needs Init first, since gcItemUnit is null
 * until then.
 */
using UnityEngine;

namespace Unit
{
    [System.Serializable]
    public class ItemUnitUX
    {
        public GameObject goItemRoot;

        public ItemUnitUI gcItemUnit { get; private set; }

        public void Init(UIResc prefab, ItemToolTip toolTip)
        {
            if (null == gcItemUnit)
            {
                gcItemUnit = Object.Instantiate(UIManager.LoadOBJ(prefab), goItemRoot.transform).GetComponent<ItemUnitUI>();
            }
            gcItemUnit.Init(toolTip);
        }

        public void Apply(ItemUnit item, bool isActive)
        {
            UIUtil.SetActive(goItemRoot, isActive);
            gcItemUnit.Apply(item);
        }
    }
}
