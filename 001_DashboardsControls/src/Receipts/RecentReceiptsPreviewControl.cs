/*
 * Sets the tile code to RCPTR before running the base SetupControl with false, in that order.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Receipts
{
    /// <summary>The RCPTR tile.</summary>
    public class RecentReceiptsPreviewControl : BasePreviewControl
    {
        public RecentReceiptsPreviewControl()
        {
            Code = "RCPTR";
            SetupControl(false);
        }
    }
}
