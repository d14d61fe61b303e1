// Stand-in for DevExpress: DevExpress.Utils.Menu items, shown as Windows Forms menu items.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public partial class DXMenuItem
    {
        public DXMenuItem() { }

        public DXMenuItem(string caption)
        {
            Caption = caption;
        }

        public DXMenuItem(string caption, EventHandler click) : this(caption)
        {
            Click += click;
        }

        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public System.Drawing.Image Image { get; set; }

        public event EventHandler Click;

        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Builds the Windows Forms item that shows this menu item.</summary>
        public virtual ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            item.Click += (s, e) => PerformClick();
            return item;
        }
    }

    public partial class DXMenuItemCollection : List<DXMenuItem>
    {
    }

    public partial class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { Items = new DXMenuItemCollection(); }

        public DXSubMenuItem(string caption) : base(caption) { Items = new DXMenuItemCollection(); }

        public DXMenuItemCollection Items { get; private set; }

        public override ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            foreach (DXMenuItem child in Items)
            {
                if (child.BeginGroup && item.DropDownItems.Count > 0)
                    item.DropDownItems.Add(new ToolStripSeparator());
                item.DropDownItems.Add(child.CreateToolStripItem());
            }
            return item;
        }
    }

    public partial class DXPopupMenu : DXSubMenuItem
    {
        /// <summary>Shows the items as a context menu at a point of the control.</summary>
        public void ShowPopup(Control control, System.Drawing.Point point)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (DXMenuItem child in Items)
            {
                if (child.BeginGroup && menu.Items.Count > 0)
                    menu.Items.Add(new ToolStripSeparator());
                menu.Items.Add(child.CreateToolStripItem());
            }
            menu.Show(control, point);
        }
    }
}
