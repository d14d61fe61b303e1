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
            var gridView = new DevExpress.XtraGrid.Views.Grid.GridView(gridControl);
            gridView.OptionsBehavior.Editable = false;
            foreach (string field in new[] { "Description", "EntityDisplayName", "DueDate" })
            {
                gridView.Columns.AddField(field).Visible = true;
            }
            gridControl.MainView = gridView;
            gridControl.DoubleClick += (s, e) => OpenTask((gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView)?.GetFocusedRow() as Entities.TasksView);
            Controls.Add(gridControl);
        }

        /// <summary>
        /// Opens the note thread that carries the task.
        /// </summary>
        internal static void OpenTask(Entities.TasksView task)
        {
            if (task != null)
            {
                Notes.Classes.FormManager.EditNote(task.NoteHeaderUID, Core.Shared.UpdateManager.UpdateTaskControls);
            }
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
