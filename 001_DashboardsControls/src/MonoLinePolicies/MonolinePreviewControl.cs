/*
 * Sets the tile code to MONO before running the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.MonoLinePolicies
{
    /// <summary>The MONO tile.</summary>
    public class MonolinePreviewControl : BasePreviewControl
    {
        public MonolinePreviewControl()
        {
            Code = "MONO";
            SetupControl(false);
        }
    }
}
