/*
 * Sets the tile code to LOST before running the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.LostPolicies
{
    /// <summary>The LOST tile.</summary>
    public class LostPolicyPreviewControl : BasePreviewControl
    {
        public LostPolicyPreviewControl()
        {
            Code = "LOST";
            SetupControl(false);
        }
    }
}
