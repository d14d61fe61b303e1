/*
 * Builds the ACTV tile; Code is set before SetupControl, which looks up caption, icon and colour
 * by it.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Activities
{
    /// <summary>The ACTV tile.</summary>
    public class ActivitiesPreviewControl : BasePreviewControl
    {
        public ActivitiesPreviewControl()
        {
            Code = "ACTV";
            SetupControl(false);
        }
    }
}
