/*
 * Sets the tile code to INVOP before running the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Invoices
{
    /// <summary>The INVOP tile.</summary>
    public class OpenInvoicesPreviewControl : BasePreviewControl
    {
        public OpenInvoicesPreviewControl()
        {
            Code = "INVOP";
            SetupControl(false);
        }
    }
}
