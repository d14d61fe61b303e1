// Stands in for DevExpress: a popup menu is what a DropDownButton drops down.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.Utils.Menu
{
    public partial class DXPopupMenu : IDXDropDownControl
    {
        public bool Visible { get; private set; }

        public void Show(Control owner, Point location)
        {
            ShowPopup(owner, location);
        }

        public void Hide()
        {
            Visible = false;
        }
    }
}
