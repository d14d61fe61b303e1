using System;
using System.Collections.Generic;
using System.Linq;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities.Constants;
using SoldeLin.Core.Shared;
using ReportEntities.Classes;
using SystemShared;

namespace Dashboards.Controls.ReportActions
{
    /// <summary>
    /// Filters each maximized control's actions and pushes the resulting count to the preview tile.
    /// </summary>
    public class ReportManager : BaseDashboardManager
    {
        public List<ReportActionForViewing> ReportActionsForViewings { get; set; }

        public ReportManager(ReportMaximizedControl maximizedControl, ReportPreviewControl previewControl)
        {
            ReportActionsForViewings = new List<ReportActionForViewing>();
            maximizedControl.UpdateReportAction = UpdateRecord;
            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
        }

        public override void UpdateRecord(object value)
        {
            // While the preview is hidden, record updates are ignored.
            if (!PreviewControl.Visibility) return;
            // A bare Guid is queued for a later refresh; a full action is applied in place and
            // then refiltered.
            if (value is Guid)
            {
                DashboardMethods.AddRefreshQueueItem("REPRT", value);
            }
            else if (value is ReportActionForViewing)
            {
                MaximizedControls.ForEach(c => c.UpdateControl(value));
                MaximizedControls.ForEach(FilterData);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            // Refreshing guards against re-entry and is cleared on every exit, including the early
            // return below.
            if (Refreshing) return;
            if (!PreviewControl.Visibility) return;
            Refreshing = true;
            DisplayData = displayData;
            MaximizedControls.ForEach(c => c.LoadControls());
            if (manual)
            {
                UpdateManager.ShowWaitForm("Refreshing Data");
            }
            else
            {
                // Automatic refreshes outside the time frame stop here unless displayData was
                // requested.
                if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
                {
                    Refreshing = false;
                    return;
                }
            }

            if (DocumentRefreshing != null) DocumentRefreshing(PreviewControl.Code);
            // Errors are logged, not rethrown, so Refreshing is still cleared and the wait form
            // closed.
            try
            {
                MaximizedControls.ForEach(c => c.RefreshData());
                MaximizedControls.ForEach(FilterData);
            }
            catch (Exception ex)
            {
                SystemMethods.WriteToEventLog(ex);
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex,
                    "There was an error refreshing the Renewal Dashboard.");
            }
            Refreshing = false;
            if (manual)
            {
                UpdateManager.CloseWaitForm();
            }
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is ReportMaximizedControl)) return;
            ReportMaximizedControl senderControl = sender as ReportMaximizedControl;
            // The pop-out is a new control with copied filters, wired to UpdateRecord like the
            // original.
            ReportMaximizedControl newControl = new ReportMaximizedControl();
            newControl.LoadControls();
            newControl.UpdateReportAction = UpdateRecord;
            newControl.CloneFilters(senderControl);
            base.PopOutControl(newControl);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            List<BaseMaximizedControl> maxControls = new List<BaseMaximizedControl>();
            // A ReportMaximizedControl sender refilters only itself; any other sender refilters
            // all controls.
            if (senderMaximizedControl != null && senderMaximizedControl is ReportMaximizedControl)
            {
                foreach (var control in MaximizedControls)
                {
                    if (control == (senderMaximizedControl as ReportMaximizedControl))
                    {
                        maxControls.Add(control);
                    }
                }
            }
            else
            {
                maxControls = MaximizedControls;
            }
            foreach (ReportMaximizedControl maxControl in maxControls)
            {
                var daysFilter = maxControl.DaysFilter;
                var csrFilter = maxControl.CsrFilter;
                var includeReadFilter = maxControl.IncludeReadReports;
                var filteredData = new List<ReportActionForViewing>();
                ReportActionsForViewings = maxControl.ReportActions;
                if (ReportActionsForViewings != null) ReportActionsForViewings.ForEach(l => filteredData.Add(l));
                // DaysFilter 0 means no date limit, -1 today only, N the last N days inclusive: 7
                // on the 10th keeps the 3rd to the 10th. Future run dates are dropped.
                if (daysFilter != 0)
                {
                    if (daysFilter == -1)
                    {
                        filteredData = filteredData.Where(l => l.RunDate.Date == DateTime.Today).ToList();
                    }
                    else
                    {
                        DateTime searchDate = DateTime.Today.AddDays(-daysFilter);
                        filteredData = filteredData.Where(l => l.RunDate.Date >= searchDate && l.RunDate.Date <= DateTime.Today).ToList();
                    }

                }
                if (maxControl.CsrFilter.HasValue && filteredData.Any()) filteredData = filteredData.Where(t => t.UserUID == maxControl.CsrFilter.Value).ToList();
                // This keeps only UNRD, so READ and PIN entries drop out here; pinned ones are
                // added back below.
                if (!includeReadFilter) filteredData = filteredData.Where(f => f.Status == "UNRD").ToList();
                if (ReportActionsForViewings != null)
                {
                    foreach (var item in ReportActionsForViewings)
                    {
                        // Pinned entries show regardless of date, user or read filters; Contains
                        // skips ones already kept.
                        if (item.Status == "PIN" && !filteredData.Contains(item))
                        {
                            filteredData.Add(item);
                        }

                    }
                }
                if (DisplayData) maxControl.RefreshData(filteredData);
                // DocumentRefreshed fires only for the primary control.
                if (maxControl == PrimaryMaximizedControl) PreviewControl.UpdateControl(filteredData.Count);
                if (DocumentRefreshed != null && maxControl == PrimaryMaximizedControl) DocumentRefreshed(PreviewControl.Code, filteredData.Count);
            }
        }
    }
}
