/*
 * Sets the tile code to MEMOS before running the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Memos
{
    /// <summary>The MEMOS tile.</summary>
    public class MemoPreviewControl : BasePreviewControl
    {
        public MemoPreviewControl()
        {
            Code = "MEMOS";
            SetupControl(false);
        }
    }
}
