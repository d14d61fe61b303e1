using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// A borderless button that shows only its image (an icon used as a status or a command).
    /// </summary>
    public class FlatButton : SimpleButton
    {
        public FlatButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackColor = Color.Transparent;
            UseVisualStyleBackColor = false;
            ImageAlign = ContentAlignment.MiddleCenter;
            Text = string.Empty;
        }
    }
}
