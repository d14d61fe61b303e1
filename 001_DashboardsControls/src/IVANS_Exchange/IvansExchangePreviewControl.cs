/*
 * Sets the tile code to IVANS before running the base SetupControl with false, in that order.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.IVANS_Exchange
{
    /// <summary>The IVANS tile.</summary>
    public class IvansExchangePreviewControl : BasePreviewControl
    {
        public IvansExchangePreviewControl()
        {
            Code = "IVANS";
            SetupControl(false);
        }
    }
}
