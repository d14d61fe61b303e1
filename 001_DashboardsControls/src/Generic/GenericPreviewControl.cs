/*
 * Sets the tile code to GENRC before running the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Generic
{
    /// <summary>The GENRC tile.</summary>
    public class GenericPreviewControl : BasePreviewControl
    {
        public GenericPreviewControl()
        {
            Code = "GENRC";
            SetupControl(false);
        }
    }
}
