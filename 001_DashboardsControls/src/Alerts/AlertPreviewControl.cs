/*
 * Builds the ALERT tile; Code is assigned first because SetupControl reads it to find caption,
 * icon and colour.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Alerts
{
    /// <summary>The ALERT tile.</summary>
    public class AlertPreviewControl : BasePreviewControl
    {
        public AlertPreviewControl()
        {
            Code = "ALERT";
            SetupControl(false);
        }
    }
}
