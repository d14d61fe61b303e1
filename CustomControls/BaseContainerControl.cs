using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// Base of the program's panels: a user control with a style controller its editors share.
    /// </summary>
    public partial class BaseContainerControl : XtraUserControl
    {
        public BaseContainerControl()
        {
            InitializeComponent();
        }
    }
}
