/*
 * Sets the tile code to RNWL before running the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Renewals
{
    /// <summary>The RNWL tile.</summary>
    public class RenewalPreviewControl : BasePreviewControl
    {
        public RenewalPreviewControl()
        {
            Code = "RNWL";
            SetupControl(false);
        }
    }
}
