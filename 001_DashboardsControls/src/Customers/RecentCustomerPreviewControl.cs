/*
 * Builds the CUSTR tile; Code is assigned before SetupControl, which reads it to find caption,
 * icon and colour.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Customers
{
    /// <summary>The CUSTR tile.</summary>
    public class RecentCustomerPreviewControl : BasePreviewControl
    {
        public RecentCustomerPreviewControl()
        {
            Code = "CUSTR";
            SetupControl(false);
        }
    }
}
