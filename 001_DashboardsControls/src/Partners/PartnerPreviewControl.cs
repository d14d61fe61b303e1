/*
 * Sets the tile code to PRTNS before running the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Partners
{
    /// <summary>The PRTNS tile.</summary>
    public class PartnerPreviewControl : BasePreviewControl
    {
        public PartnerPreviewControl()
        {
            Code = "PRTNS";
            SetupControl(false);
        }
    }
}
