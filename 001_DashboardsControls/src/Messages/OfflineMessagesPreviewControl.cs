/*
 * Sets the tile code to OFFMS before running the base SetupControl with false, in that order.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Messages
{
    /// <summary>The OFFMS tile.</summary>
    public class OfflineMessagesPreviewControl : BasePreviewControl
    {
        public OfflineMessagesPreviewControl()
        {
            Code = "OFFMS";
            SetupControl(false);
        }
    }
}
