using System;
using System.Collections.Generic;
using CustomControls;
using Entities;

namespace SoldeLin.Tasks.Controls
{
    /// <summary>
    /// The task list of the tasks dashboard: one row per task and assigned user.
    /// </summary>
    public class TaskSummaryGridControlRevised : BaseGridControl, Core.Shared.IGoTo
    {
        /// <summary>
        /// A double click does not open the task (the dashboard handles its rows itself).
        /// </summary>
        public bool DisableDoubleClick { get; set; }

        public TaskSummaryGridControlRevised()
        {
            GridDoubleClicked += (s, e) =>
            {
                if (!DisableDoubleClick)
                {
                    TaskSummaryGridControl.OpenTask(Selected());
                }
            };
        }

        public TasksView Selected()
        {
            return Selected<TasksView>();
        }

        /// <summary>
        /// The dashboard shows the task, the entity, the due date and the assigned user's answer.
        /// </summary>
        public void SetupForDashboard()
        {
            gridView.Columns.Clear();
            foreach (string field in new[] { "Description", "EntityDisplayName", "DueDate", "VerificationStatus" })
            {
                gridView.Columns.AddField(field).Visible = true;
            }
        }

        /// <summary>
        /// The dashboard's Go To: the task's customer or agency record, or the task itself.
        /// </summary>
        public void GoToEntity()
        {
            if (Selected() != null)
                Entity.Classes.FormManager.DisplayEntityPopOut(Selected().EntityUID);
        }

        public void GoToRecord()
        {
            TaskSummaryGridControl.OpenTask(Selected());
        }

        public void RefreshDashboardData(object data)
        {
            DataSource = data as List<TasksView> ?? new List<TasksView>();
        }
    }
}
