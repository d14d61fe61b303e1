/*
 * Dashboard tile that sets its code to RTNTP, then runs the base setup with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Retention
{
    /// <summary>The RTNTP tile.</summary>
    public class RetentionPreviewControl : BasePreviewControl
    {
        public RetentionPreviewControl()
        {
            Code = "RTNTP";
            SetupControl(false);
        }
    }
}
