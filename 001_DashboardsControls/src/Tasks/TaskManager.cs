/*
 * Coordinates the task dashboard: a preview control that shows a count, and one or more maximized
 * controls that each hold a task list. The constructor connects preview visibility, preview
 * double-clicks and the update manager's task events to the inherited manager logic. RefreshData
 * reloads the controls' data when needed and then calls FilterData. FilterData narrows each
 * control's tasks by days, CSR, assigned-to, agency record rights and the user's agencies, then
 * pushes the result back to the control and its count to the preview. The inherited Refreshing
 * flag stops refreshes from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dashboards.Classes;
using Dashboards.Classes.Constants;
using Dashboards.Controls.Base;
using SoldeLin.Core.Shared;
using SystemShared;
using Entities;

namespace Dashboards.Controls.Tasks
{
    public class TaskManager : BaseDashboardManager
    {
        /// <summary>
        /// FilterData overwrites this with each control's Tasks list in turn, so it ends up holding
        /// the last control's list; RefreshData reloads when it is null or empty.
        /// </summary>
        public List<TasksView> TaskViews { get; set; }

        public TaskManager(TaskMaximizedControl maximizedControl, TaskPreviewControl previewControl)
        {
            TaskViews = new List<TasksView>();
            
            AddMaximizedControl(maximizedControl);

            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;

            UpdateManager.TaskUpdated += UpdateRecord;
        }

        /// <summary>
        /// Does nothing while the preview is hidden. Null asks for a full refresh without
        /// displaying data, a Guid is queued under "TASK" for a later refresh, and a TasksView
        /// reloads and refilters every control. Any other value is ignored.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            if (!PreviewControl.Visibility)
                return;

            if (value == null)
            {
                RefreshData(false);
            }
            else if (value is Guid)
            {
                DashboardMethods.AddRefreshQueueItem("TASK", value);
            }
            else if (value is TasksView)
            {
                MaximizedControls.ForEach(c => c.RefreshData());
                // Each control is passed as the sender, so each call filters only that one
                // control.
                MaximizedControls.ForEach(FilterData);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            if (Refreshing)
                return;

            if (!PreviewControl.Visibility)
                return;

            Refreshing = true;
            DisplayData = displayData;

            // This runs before the time-frame check, so even an auto refresh that is skipped still
            // loads the controls.
            MaximizedControls.ForEach(c => c.LoadControls());

            if (manual)
                UpdateManager.ShowWaitForm("Refreshing Data");
            else if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
            {
                // Refreshing must be cleared before this early return, or every later refresh
                // would be blocked by the guard above.
                Refreshing = false;
                return;
            }

            if (DocumentRefreshing != null) DocumentRefreshing(PreviewControl.Code);

            try
            {
                // Once reduced, this is !DisplayData || manual || TaskViews null or empty, so a
                // display refresh with cached tasks only refilters.
                if ((!DisplayData) || manual || (DisplayData && (TaskViews == null || TaskViews.Count <= 0)))
                {
                    MaximizedControls.ForEach(c => c.RefreshData());
                }

                MaximizedControls.ForEach(FilterData);
                foreach (var m in MaximizedControls)
                {
                    m.UpdateTimeText();
                }
            }
            catch (Exception report)
            {
                // The error is logged and not rethrown, so Refreshing is still cleared and the
                // wait form is still closed below.
                SystemShared.SystemMethods.WriteToEventLog(report);
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), report, "There was an error refreshing the Task Dashboard.");
            }
            
            Refreshing = false;

            if (manual)
                UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// Builds a new control that copies the sender's filters and hands it to the base pop-out.
        /// Senders that are not task controls are ignored.
        /// </summary>
        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is TaskMaximizedControl))
                return;

            var popSender = sender as TaskMaximizedControl;
            var popControl = new TaskMaximizedControl();

            popControl.LoadControls();
            popControl.CloneFilters(popSender);

            base.PopOutControl(popControl);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            // A task-control sender limits filtering to that control, matched by reference. A null
            // sender or any other type filters every control.
            var filterMaximizedControls = new List<BaseMaximizedControl>();
            if (senderMaximizedControl != null && senderMaximizedControl is TaskMaximizedControl)
            {
                foreach (var m in MaximizedControls)
                {
                    if (m == (senderMaximizedControl as TaskMaximizedControl))
                        filterMaximizedControls.Add(m);
                }
            }
            else
                filterMaximizedControls = MaximizedControls;

            foreach (var m in filterMaximizedControls)
            {
                var filteredData = new List<TasksView>();

                TaskViews = (m as TaskMaximizedControl).Tasks;

                // Tasks are copied into a new list, so the filters below never change the
                // control's own Tasks list.
                if (TaskViews != null) TaskViews.ForEach(t => filteredData.Add(t));

                // 0 means no filter. -1 keeps tasks starting today or earlier. N keeps tasks
                // starting on or before today+N, so 7 keeps the coming week. Tasks with no
                // StartDate are always kept.
                switch (m.DaysFilter)
                {
                    case 0:
                        break;
                    case -1:
                        filteredData = filteredData.Where(t => t.StartDate.GetValueOrDefault().Date <= DateTime.Today || (!t.StartDate.HasValue)).ToList<TasksView>();
                        break;
                    default:
                        var stopDate = DateTime.Today.AddDays(m.DaysFilter);
                        filteredData = filteredData.Where(t => t.StartDate.GetValueOrDefault().Date <= stopDate || (!t.StartDate.HasValue)).ToList<TasksView>();
                        break;
                }

                if (m.CsrFilter != null)
                {
                    if (filteredData.Any()) filteredData = filteredData.Where(t => t.UserUID == m.CsrFilter.Value).ToList();
                }

                var task = m as TaskMaximizedControl;
                // "All" skips this filter. Null or empty keeps only tasks whose CustomerType is
                // null. Any other value needs an exact CustomerType match.
                if (task.AssignedToFilter != "All")
                {
                    if (string.IsNullOrEmpty(task.AssignedToFilter))
                    {
                        if (filteredData.Any()) filteredData = filteredData.Where(t => t.CustomerType == null).ToList();
                    }
                    else if (filteredData.Any())
                        filteredData = filteredData.Where(t => t.CustomerType == task.AssignedToFilter).ToList();
                }

                if (!SystemGlobals.User.Profile.HasAgencyRecordRights)
                    filteredData = filteredData.Where(d => d.EntityType != "R").ToList();

                // Keeps tasks that have no agency or whose agency is one of the user's. If the
                // user has no agencies, Any is false, so every task is dropped.
                filteredData = filteredData.Where(d =>
                    SystemGlobals.User.Agencies.Any(a => !d.AgencyUID.HasValue || a.UID == d.AgencyUID.Value)).ToList();

                // Only when data is displayed does the control receive the list; counts are
                // updated either way.
                if (DisplayData) m.RefreshData(filteredData);

                // Only the primary control's count reaches the preview and DocumentRefreshed.
                if (m == PrimaryMaximizedControl)
                    PreviewControl.UpdateControl(filteredData.Count);
                if (DocumentRefreshed != null && m == PrimaryMaximizedControl)
                    DocumentRefreshed(PreviewControl.Code, filteredData.Count);
            }
        }
    }
}
