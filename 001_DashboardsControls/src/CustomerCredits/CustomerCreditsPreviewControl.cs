/*
 * Builds the CCRED tile; Code is assigned before SetupControl, which reads it to find caption,
 * icon and colour.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.CustomerCredits
{
    /// <summary>The CCRED tile.</summary>
    public class CustomerCreditsPreviewControl : BasePreviewControl
    {
        public CustomerCreditsPreviewControl()
        {
            Code = "CCRED";
            SetupControl(false);
        }
    }
}
