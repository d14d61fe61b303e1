/*
 * Provides the preview form of the new-business dashboard. It uses the same "NBS" code as the
 * maximized control and leaves its setup to the base class.
 */
namespace Dashboards.Controls.NewBusiness {
    #region Using Directives

    using Base;

    using System.Windows.Forms;

    #endregion Using Directives

    public partial class NewBusinessPreviewControl : BasePreviewControl {
        #region Constructor

        public NewBusinessPreviewControl() {
            InitializeComponent();
            Code = "NBS";
            SetupControl(false);
        }

        #endregion Constructor

        #region Dispose

        protected override void Dispose(bool disposing) {
            // The container is disposed only when it exists, and then the base class disposes.
            if (disposing && (components != null)) {
                components.Dispose();
            } base.Dispose(disposing);
        }

        #endregion Dispose
    }
}
