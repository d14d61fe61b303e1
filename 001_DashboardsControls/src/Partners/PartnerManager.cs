using Dashboards.Classes;
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Partners
{
    /// <summary>
    /// The partners tile: a link tile with no data of its own, like the IVANS and user-group tiles.
    /// </summary>
    public class PartnerManager : BaseDashboardManager
    {
        public PartnerManager(BaseMaximizedControl maximizedControl, PartnerPreviewControl previewControl)
        {
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
        }
    }
}
