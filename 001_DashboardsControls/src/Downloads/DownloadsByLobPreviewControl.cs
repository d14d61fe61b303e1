/*
 * Builds the DOWNL tile; Code is assigned before SetupControl, which reads it to find caption,
 * icon and colour.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Downloads
{
    /// <summary>The DOWNL tile.</summary>
    public class DownloadsByLobPreviewControl : BasePreviewControl
    {
        public DownloadsByLobPreviewControl()
        {
            Code = "DOWNL";
            SetupControl(false);
        }
    }
}
