/*
 * Connects an IVANS exchange preview control to the shared dashboard manager: the constructor
 * stores the preview and subscribes the base handlers to its visibility and double-click events.
 */
using DevExpress.XtraWaitForm;
using Entities.Constants;
using Entities.Policies;
using SoldeLin.Core.Shared;
using Dashboards.Controls.Base;
using Dashboards.Classes;

namespace Dashboards.Controls.IVANS_Exchange
{
    public class IvansExchangeManager : BaseDashboardManager
    {
        public IvansExchangeManager(BaseMaximizedControl maximizedControl, IvansExchangePreviewControl previewControl)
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
