/*
 * Builds the CLAIM tile; Code is set first because SetupControl looks up caption, icon and colour
 * by it.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Claims
{
    /// <summary>The CLAIM tile.</summary>
    public class ClaimsPreviewControl : BasePreviewControl
    {
        public ClaimsPreviewControl()
        {
            Code = "CLAIM";
            SetupControl(false);
        }
    }
}
