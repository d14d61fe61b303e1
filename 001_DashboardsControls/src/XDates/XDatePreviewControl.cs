/*
 * Dashboard tile that sets its Code to XDATE, then calls the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.XDates
{
    /// <summary>The XDATE tile.</summary>
    public class XDatePreviewControl : BasePreviewControl
    {
        public XDatePreviewControl()
        {
            Code = "XDATE";
            SetupControl(false);
        }
    }
}
