/*
 * Sets the tile code to HDDN before running the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Hidden
{
    /// <summary>The HDDN tile.</summary>
    public class HiddenPolicyPreviewControl : BasePreviewControl
    {
        public HiddenPolicyPreviewControl()
        {
            Code = "HDDN";
            SetupControl(false);
        }
    }
}
