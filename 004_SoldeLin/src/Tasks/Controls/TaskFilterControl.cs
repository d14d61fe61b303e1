using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SoldeLin.Tasks.Controls
{
    /// <summary>
    /// The task filter of the side bar: its values pick the tasks UpdateManager lists in TaskGrid.
    /// </summary>
    public class TaskFilterControl : XtraUserControl
    {
        public TaskFilterControl()
        {
            TaskGrid = new TaskSummaryGridControl { Dock = DockStyle.Fill };
            Controls.Add(TaskGrid);
        }

        public TaskSummaryGridControl TaskGrid { get; private set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public Guid? UserUID { get; set; }

        public bool IncludeCompleted { get; set; }

        public string TaskContains { get; set; }
    }
}
