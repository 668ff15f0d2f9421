/*
 * Draws one item, with its icon from ItemTBL and its count, and on press shows a shared tooltip
 * that release hides. Init must supply the tooltip before any press with tooltips on. SetViewer
 * must come before Apply, because Apply reads isShowCount only when it runs.
 */
using UnityEngine;

namespace Unit
{
    public class ItemUnitUI : UIBase
    {
        [SerializeField]
        private UISprite sprite_Icon;
        [SerializeField]
        private UILabel label_Count;

        private ItemToolTip toolTip;
        /// <summary>
        /// By default it shows the count and the tooltip, with zero delay.
        /// </summary>
        private Viewer viewer = new Viewer(true, true, 0.0f);
        private ItemUnit item;

        public void Init(ItemToolTip toolTip)
        {
            this.toolTip = toolTip;
        }

        public void SetViewer(Viewer viewer)
        {
            this.viewer = viewer;
        }

        public void Apply(ItemUnit item)
        {
            this.item = item;
            // GetData gives null for a uID missing from ItemTBL, which makes this line throw.
            UIUtil.SetSprite(sprite_Icon, ItemTBL.GetData(item.uID).icon);
            UIUtil.SetLabel(label_Count, item.count.ToString());
            UIUtil.SetActive(label_Count, viewer.isShowCount);
        }

        public void OnPress(bool isPressed)
        {
            // With tooltips off, a press does nothing, and neither does a release, so a tooltip
            // already shown stays up.
            if (false == viewer.isShowToolTip)
            {
                return;
            }

            if (isPressed)
            {
                toolTip.Show(item);
            }
            else
            {
                toolTip.SetActive(false);
            }
        }

        public class Viewer
        {
            public bool isShowCount;
            public bool isShowToolTip;
            public float toolTipDelay;

            public Viewer(bool isShowCount, bool isShowToolTip, float toolTipDelay)
            {
                this.isShowCount = isShowCount;
                this.isShowToolTip = isShowToolTip;
                this.toolTipDelay = toolTipDelay;
            }
        }
    }
}
