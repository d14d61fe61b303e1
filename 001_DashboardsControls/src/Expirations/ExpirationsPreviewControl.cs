/*
 * Builds the XPRD tile; Code is set first because SetupControl looks up caption, icon and colour
 * by it.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Expirations
{
    /// <summary>The XPRD tile.</summary>
    public class ExpirationsPreviewControl : BasePreviewControl
    {
        public ExpirationsPreviewControl()
        {
            Code = "XPRD";
            SetupControl(false);
        }
    }
}
