/*
 * Preview view of the pending transactions dashboard: sets the shared PNDTR code, then calls
 * SetupControl(false).
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Pending
{
    public partial class PendingPreviewControl : BasePreviewControl
    {
        #region Constructor

        public PendingPreviewControl()
        {
            InitializeComponent();

            Code = "PNDTR";

            SetupControl(false);
        }

        #endregion
    }
}
