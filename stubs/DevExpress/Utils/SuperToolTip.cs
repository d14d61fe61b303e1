// Stand-in for DevExpress: the rich tooltip of bar items, kept as its lines of text.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Utils
{
    public class ToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();

        public override string ToString()
        {
            return string.Join("\n", Items.Select(i => i.Text));
        }
    }
}

namespace DevExpress.XtraBars
{
    public partial class BarItem
    {
        /// <summary>
        /// Shown as the item's plain tooltip.
        /// </summary>
        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
    }
}
