using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace SoldeLin.Tasks.Controls
{
    /// <summary>
    /// A grid of tasks (UpdateManager's side-bar and scheduler task lists).
    /// </summary>
    public class TaskSummaryGridControl : XtraUserControl
    {
        private readonly GridControl gridControl;

        public TaskSummaryGridControl()
        {
            gridControl = new GridControl { Dock = DockStyle.Fill };
            Controls.Add(gridControl);
        }

        public object DataSource
        {
            get { return gridControl.DataSource; }
            set { gridControl.DataSource = value; }
        }

        /// <summary>
        /// Shows the grid's rows and buttons again after the tasks changed.
        /// </summary>
        public void UpdateToolbar()
        {
            gridControl.RefreshDataSource();
        }
    }
}
