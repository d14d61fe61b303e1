/*
 * Builds the DOWNC tile; Code is set before SetupControl, which looks up caption, icon and colour
 * by it.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Downloads
{
    /// <summary>The DOWNC tile.</summary>
    public class DownloadsByCarrierPreviewControl : BasePreviewControl
    {
        public DownloadsByCarrierPreviewControl()
        {
            Code = "DOWNC";
            SetupControl(false);
        }
    }
}
