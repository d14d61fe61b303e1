/*
 * Dashboard tile that sets its code to SALES, then runs the base setup with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Sales
{
    /// <summary>The SALES tile.</summary>
    public class SalesPreviewControl : BasePreviewControl
    {
        public SalesPreviewControl()
        {
            Code = "SALES";
            SetupControl(false);
        }
    }
}
