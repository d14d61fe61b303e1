/*
 * Dashboard tile that sets its Code to TASK, then calls the base SetupControl with false.
 */
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Tasks
{
    /// <summary>The TASK tile.</summary>
    public class TaskPreviewControl : BasePreviewControl
    {
        public TaskPreviewControl()
        {
            Code = "TASK";
            SetupControl(false);
        }
    }
}
