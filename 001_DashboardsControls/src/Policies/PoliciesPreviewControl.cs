/*
 * Sets the tile code to POL before running the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Policies
{
    /// <summary>The POL tile.</summary>
    public class PoliciesPreviewControl : BasePreviewControl
    {
        public PoliciesPreviewControl()
        {
            Code = "POL";
            SetupControl(false);
        }
    }
}
