/*
 * Keeps the retention full views and the RTNTP tile in step with policy data. The constructor
 * registers the full view and hooks the tile's events and the policy-update event, so updates
 * start arriving once the manager is built. Data is fetched into each full view's Retentions.
 * FilterData then pushes those rows to the grids and the primary view's row count to the tile. The
 * Refreshing flag stops a refresh from starting while another is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using SoldeLin.Core.Shared;
using SystemShared;

namespace Dashboards.Controls.Retention
{
    /// <summary>
    /// Keeps the Retention of the full views and the tile count up to date.
    /// </summary>
    public class RetentionManager : BaseDashboardManager
    {
        public RetentionManager(RetentionMaximizedControl maximizedControl, RetentionPreviewControl previewControl)
        {
            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
            UpdateManager.PolicyUpdated += UpdateRecord;
        }

        /// <summary>
        /// Does nothing while the tile is hidden. A policy UID only queues a deferred "POL"
        /// refresh, while a PolicyRetention row is applied to every full view and then the counts
        /// are redisplayed.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            if (!PreviewControl.Visibility)
                return;

            if (value is Guid)
            {
                DashboardMethods.AddRefreshQueueItem("POL", value);
            }
            else if (value is ReportEntities.Classes.PolicyRetention)
            {
                MaximizedControls.ForEach(c => c.UpdateControl(value));
                // Passing null re-filters every full view, not one.
                FilterData(null);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            // The Refreshing guard drops overlapping calls, so a second call during a refresh is
            // ignored rather than queued.
            if (Refreshing || !PreviewControl.Visibility)
                return;

            Refreshing = true;
            DisplayData = displayData;
            // Controls are loaded before any data request so the grids exist to receive rows.
            MaximizedControls.ForEach(c => c.LoadControls());

            if (manual)
                UpdateManager.ShowWaitForm("Refreshing Data");
            else if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
            {
                // Refreshing must be cleared on this early exit, or every later refresh would be
                // rejected by the guard above.
                Refreshing = false;
                return;
            }

            if (DocumentRefreshing != null)
                DocumentRefreshing(PreviewControl.Code);

            try
            {
                // Data is fetched for a background refresh (displayData false), a manual one, or
                // when the primary view has nothing yet. For example, opening the view with data
                // already loaded (displayData true, manual false, Retentions set) skips the fetch
                // and only redisplays.
                if (!DisplayData || manual || ((PrimaryMaximizedControl as RetentionMaximizedControl).Retentions == null))
                    MaximizedControls.ForEach(c => c.RefreshData());

                FilterData(null);
                MaximizedControls.ForEach(c => c.UpdateTimeText());
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed, so Refreshing is still reset and the wait form
                // still closed below.
                SystemMethods.WriteToEventLog(exception);
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), exception, "There was an error refreshing the Retention Dashboard.");
            }

            Refreshing = false;

            if (manual)
                UpdateManager.CloseWaitForm();
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is RetentionMaximizedControl))
                return;

            // The pop-out gets its own view with the sender's filters and its own fetch, so it
            // does not share rows with the docked view.
            var control = new RetentionMaximizedControl();
            control.LoadControls();
            control.CloneFilters(sender);
            control.RefreshData();
            base.PopOutControl(control);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            // A retention sender limits filtering to that one view, and any other sender,
            // including null, means all views.
            var controls = senderMaximizedControl is RetentionMaximizedControl ? MaximizedControls.Where(c => c == senderMaximizedControl).ToList() : MaximizedControls;

            foreach (var maximizedControl in controls)
            {
                // A view with no data counts as an empty list, so the tile shows 0.
                var data = (maximizedControl as RetentionMaximizedControl).Retentions ?? new List<ReportEntities.Classes.PolicyRetention>();

                if (DisplayData)
                    maximizedControl.RefreshData(data);

                // Only the primary view's count reaches the tile and DocumentRefreshed.
                if (maximizedControl == PrimaryMaximizedControl)
                    PreviewControl.UpdateControl(data.Count);

                if (DocumentRefreshed != null && maximizedControl == PrimaryMaximizedControl)
                    DocumentRefreshed(PreviewControl.Code, data.Count);
            }
        }
    }
}
