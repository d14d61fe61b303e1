/*
 * Builds the CUST tile; Code is set first because SetupControl looks up caption, icon and colour
 * by it.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Customers
{
    /// <summary>The CUST tile.</summary>
    public class CustomersPreviewControl : BasePreviewControl
    {
        public CustomersPreviewControl()
        {
            Code = "CUST";
            SetupControl(false);
        }
    }
}
