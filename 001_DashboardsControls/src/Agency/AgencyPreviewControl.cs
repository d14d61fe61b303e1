/*
 * Builds the AGNCY tile; Code must be set before SetupControl, which looks up caption, icon and
 * colour by it.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Agency
{
    /// <summary>The AGNCY tile.</summary>
    public class AgencyPreviewControl : BasePreviewControl
    {
        public AgencyPreviewControl()
        {
            Code = "AGNCY";
            SetupControl(false);
        }
    }
}
