// Stand-in for DevExpress: button links, a link's image options, the edit item's menu width and refresh, and a bar manager's context menus.
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    /// <summary>The link of a button item.</summary>
    public partial class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarItem item, IBarLinkOwner owner) : base(item, owner)
        {
        }
    }

    public partial class BarItemLink
    {
        /// <summary>The images of the linked item.</summary>
        public BarItemImageOptions ImageOptions { get { return Item.ImageOptions; } }
    }

    public partial class BarEditItem
    {
        public DefaultBoolean AutoFillWidthInMenu { get; set; }

        /// <summary>Shows the edit value again in each editor of the item.</summary>
        public void Refresh()
        {
            foreach (BaseEdit editor in _editors.ToList())
            {
                editor.EditValue = EditValue;
                editor.Refresh();
            }
        }
    }

    public partial class BarManager
    {
        /// <summary>Builds the bars now rather than when first shown.</summary>
        public void ForceInitialize()
        {
            BuildBars();
        }

        /// <summary>The popup menu a right click on the control opens.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null || menu == null)
                return;
            control.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                    menu.ShowPopup(Control.MousePosition);
            };
        }
    }
}
