using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// A borderless drop-down button: its arrow opens DropDownControl.
    /// </summary>
    public class FlatDropDownButton : DropDownButton
    {
        public FlatDropDownButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackColor = Color.Transparent;
            UseVisualStyleBackColor = false;
        }
    }
}
