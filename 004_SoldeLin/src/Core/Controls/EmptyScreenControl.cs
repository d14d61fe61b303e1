using DevExpress.XtraEditors;

namespace SoldeLin.Core.Controls
{
    /// <summary>
    /// Shown in place of a screen that has nothing to show: a caption and a line under it.
    /// </summary>
    public partial class EmptyScreenControl : PanelControl
    {
        public EmptyScreenControl()
        {
            InitializeComponent();
        }

        public string Caption
        {
            get { return captionLabel.Text; }
            set { captionLabel.Text = value; }
        }

        public string SubCaption
        {
            get { return subCaptionLabel.Text; }
            set { subCaptionLabel.Text = value; }
        }

        /// <summary>
        /// Tells the user that the screen is closed to the user's rights.
        /// </summary>
        public void ShowAccessDenied()
        {
            Caption = "Access Denied";
            SubCaption = "You do not have rights to view this area";
            Visible = true;
            BringToFront();
        }
    }
}
