/*
 * Loads alert headers into an alert dashboard's maximized controls, filters them, and reports the
 * filtered count to its preview control. The constructor hooks the preview's visibility and
 * double-click events and the global alert-update event. RefreshData and UpdateRecord both lead
 * into FilterData. FilterData narrows each control's alerts by import days, read status, pinned
 * state and the user's agencies. The Refreshing flag blocks a refresh from starting while another
 * runs. DisplayData, set by RefreshData, decides whether FilterData pushes rows into the controls.
 * After a pass, AlertHeaders holds the last filtered control's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities.PolicyAlerts;
using SoldeLin.Core.Shared;
using SystemShared;

namespace Dashboards.Controls.Alerts
{
    public class AlertManager : BaseDashboardManager
    {
        public List<AlertHeadersView> AlertHeaders { get; set; }

        public AlertManager(AlertMaximizedControl maximizedControl, AlertPreviewControl previewControl)
        {
            AlertHeaders = new List<AlertHeadersView>();
            AddMaximizedControl(maximizedControl);

            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;

            UpdateManager.AlertUpdated += UpdateRecord;
        }

        public override void UpdateRecord(object value)
        {
            // Updates are ignored while the preview is hidden. A null value means refresh without
            // displaying, a Guid is queued under "ALERT", and an AlertHeadersView reloads and
            // refilters every control at once. Any other type does nothing.
            if (!PreviewControl.Visibility) return;

            if (value == null)
            {
                RefreshData(false, false);
                return;
            }

            if (value is Guid)
            {
                DashboardMethods.AddRefreshQueueItem("ALERT", value);
                return;
            }

            if (value is AlertHeadersView)
            {
                MaximizedControls.ForEach(c => c.RefreshData());
                MaximizedControls.ForEach(FilterData);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            if (Refreshing) return;

            if (!PreviewControl.Visibility) return;

            Refreshing = true;
            DisplayData = displayData;
            // Controls are loaded before the time-frame check, so an automatic refresh that stops
            // early still runs LoadControls.
            MaximizedControls.ForEach(c => c.LoadControls());

            // A manual refresh always proceeds behind a wait form. An automatic refresh that is
            // not displaying data proceeds only inside the auto-refresh time frame.
            if (manual)
                UpdateManager.ShowWaitForm("Refreshing Data");
            else if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
            {
                // Refreshing must be cleared before this early return, or every later refresh
                // would stop at the guard above.
                Refreshing = false;
                return;
            }

            if (DocumentRefreshing != null)
                DocumentRefreshing(PreviewControl.Code);

            try
            {
                // Controls reload their data when not displaying, on manual refresh, or when
                // displaying with no cached headers. Otherwise only the existing alerts are
                // refiltered.
                if (!DisplayData || manual || (DisplayData && (AlertHeaders == null || AlertHeaders.Count <= 0)))
                    MaximizedControls.ForEach(c => c.RefreshData());

                MaximizedControls.ForEach(FilterData);

                foreach (var m in MaximizedControls) m.UpdateTimeText();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed so the flag reset and wait-form close
                // below still run.
                SystemMethods.WriteToEventLog(ex);

                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex,
                    "There was an error refreshing the Alerts Dashboard.");
            }

            Refreshing = false;
            if (manual) UpdateManager.CloseWaitForm();
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            // A pop-out is a fresh alert control that loads its own controls and copies the
            // sender's filters.
            if (!(sender is AlertMaximizedControl)) return;

            var dash = sender as AlertMaximizedControl;
            var newDash = new AlertMaximizedControl();
            newDash.LoadControls();
            newDash.CloneFilters(dash);
            base.PopOutControl(newDash);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            var maximizedControls = new List<BaseMaximizedControl>();

            // An alert control sender limits filtering to that control. A null or non-alert sender
            // filters every control, reusing the MaximizedControls list itself.
            if (senderMaximizedControl != null && senderMaximizedControl is AlertMaximizedControl)
            {
                foreach (var m in MaximizedControls)
                {
                    if (m == senderMaximizedControl as AlertMaximizedControl)
                        maximizedControls.Add(m);
                }
            }
            else { maximizedControls = MaximizedControls; }

            foreach (var maximizedControl in maximizedControls)
            {
                var alertControl = maximizedControl as AlertMaximizedControl;
                var filteredData = new List<AlertHeadersView>();

                AlertHeaders = alertControl.Alerts;
                if (AlertHeaders != null)
                    AlertHeaders.ForEach(o => filteredData.Add(o));

                // A DaysFilter of 0 skips date filtering and -1 keeps only today's imports. A
                // positive N keeps imports on or after today minus N days, so 7 keeps eight
                // calendar days.
                var importTime = Convert.ToInt16(maximizedControl.DaysFilter);
                var includeRead = alertControl.IncludeReadAlerts;

                if (importTime != 0)
                {
                    if (importTime == -1)
                        filteredData = filteredData.Where(a => a.ImportStamp.Date == DateTime.Today).ToList();
                    else
                    {
                        var date = DateTime.Today.AddDays(-importTime);
                        filteredData = filteredData.Where(a => a.ImportStamp.Date >= date).ToList();
                    }
                }

                // Without read alerts, only status "UNRD" survives.
                if (!includeRead) filteredData = filteredData.Where(f => f.StatusCode == "UNRD").ToList();

                // Pinned ("PIN") alerts are re-added whatever the date and read filters removed,
                // skipping any whose UID is already present.
                if (AlertHeaders != null)
                    foreach (var old in AlertHeaders.Where(o => o.StatusCode == "PIN"))
                        if (!filteredData.Any(s => s.UID == old.UID)) filteredData.Add(old);

                if (filteredData.Any())
                    filteredData = filteredData.Where(delegate (AlertHeadersView d)
                                                           {
                                                               // Alerts without an agency are kept. Others are kept
                                                               // only if the current user has that agency, and this
                                                               // check applies to pinned alerts too.
                                                               if (!d.AgencyUID.HasValue) return true;
                                                               return SystemGlobals.User.Agencies.Any(a => a.UID == d.AgencyUID);
                                                           }).ToList();

                // Rows reach the control only when displaying, but the primary control's count
                // always updates the preview.
                if (DisplayData) maximizedControl.RefreshData(filteredData);
                if (maximizedControl == PrimaryMaximizedControl)
                    PreviewControl.UpdateControl(filteredData.Count);
                if (DocumentRefreshed != null && maximizedControl == PrimaryMaximizedControl)
                    DocumentRefreshed(PreviewControl.Code, filteredData.Count);
            }
        }
    }
}
