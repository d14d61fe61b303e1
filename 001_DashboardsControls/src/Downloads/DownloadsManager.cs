/*
 * Coordinates the carrier downloads dashboard: a preview control plus the
 * DownloadsByCarrierMaximizedControl instances held through the base manager. RefreshData sets up
 * each maximized control and decides whether to refetch. It then filters each control's own
 * SnapshotDownloads by that control's day, LOB and carrier filters. A control gets its filtered
 * list only when DisplayData is set, and the preview gets the primary control's filtered count.
 * The Refreshing flag makes overlapping calls return at once, and pop-out builds a new control
 * that copies the sender's filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using ReportEntities.Classes;
using SystemShared;

namespace Dashboards.Controls.Downloads
{
    public class DownloadsManager : BaseDashboardManager
    {
        /// <summary>
        /// FilterData reassigns this to each filtered control's own list, so after a pass it refers
        /// to the last control processed.
        /// </summary>
        public List<SnapshotDownload> SnapshotDownloads { get; set; }

        public DownloadsManager(DownloadsByCarrierMaximizedControl maximizedControl, DownloadsByCarrierPreviewControl previewControl)
        {
            //Members
            SnapshotDownloads = new List<SnapshotDownload>();

            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            // A call made while a refresh is running returns without doing anything.
            if (Refreshing) return;
            if (!PreviewControl.Visibility)
                return; //Function

            Refreshing = true;
            DisplayData = displayData;

            MaximizedControls.ForEach(c => c.LoadControls());

            // A manual refresh shows a wait form. An automatic refresh that is not displaying data
            // stops unless IsItWithinTimeFrameForAutoRefresh is true.
            if (manual)
                SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Refreshing Data");
            else
                if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
                {
                    // Must be reset here, or every later call would stop at the Refreshing check.
                    Refreshing = false;
                    return;
                }

            if (DocumentRefreshing != null)
                DocumentRefreshing.Invoke(PreviewControl.Code);

            try
            {
                // A manual refresh repopulates the snapshot downloads before the controls refetch.
                if (manual)
                    SoldeLin.Core.Shared.UpdateManager.PopulateSnapshotDownloads();

                // Refetch when not displaying, on a manual refresh, or when displaying with no
                // cached records (null counts as 0). With displayData true, manual false and five
                // cached records, all three tests fail, so only the cached data is filtered.
                if ((!DisplayData) || manual || (DisplayData && (SnapshotDownloads?.Count ?? 0) <= 0))
                {
                    MaximizedControls.ForEach(c => c.RefreshData());
                }

                // Filtering runs whether or not the data was refetched.
                MaximizedControls.ForEach(c => FilterData(c));

                foreach (var m in MaximizedControls)
                    m.UpdateTimeText();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, and Refreshing is still reset below.
                SystemMethods.WriteToEventLog(ex);
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex, "There was an error refreshing the Downloads Dashboard.");
            }

            Refreshing = false;
            if (manual)
                SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            // Senders of any other type are ignored.
            if (!(sender is DownloadsByCarrierMaximizedControl))
                return;

            var control = sender as DownloadsByCarrierMaximizedControl;
            // The sender stays where it is; a fresh control with the sender's filters is what the
            // base class pops out.
            var newControl = new DownloadsByCarrierMaximizedControl();
            newControl.LoadControls();
            newControl.CloneFilters(control);
            base.PopOutControl(newControl);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            var maximized = new List<BaseMaximizedControl>();

            // A carrier control as sender limits the pass to that instance by reference, while
            // null or another type filters every control.
            if (senderMaximizedControl != null && senderMaximizedControl is DownloadsByCarrierMaximizedControl)
            {
                foreach (var m in MaximizedControls)
                    if (m == (senderMaximizedControl as DownloadsByCarrierMaximizedControl))
                        maximized.Add(m);
            }
            else
            {
                // Refers to the base list itself, not a copy.
                maximized = MaximizedControls;
            }

            foreach (var maximizedControl in maximized)
            {
                var days = maximizedControl.DaysFilter;
                var lob = maximizedControl.GetFilterValue("LOB");
                var carrier = maximizedControl.GetFilterValue("Carrier");
                var filteredData = new List<SnapshotDownload>();

                SnapshotDownloads = (maximizedControl as DownloadsByCarrierMaximizedControl).SnapshotDownloads;
                // The null-conditional leaves filteredData empty when the control has no list yet.
                SnapshotDownloads?.ForEach(d => filteredData.Add(d));

                // Same day rule as the LOB manager: 0 means no limit, -1 keeps today only, and N
                // keeps the last N days through today.
                if (days != 0)
                {
                    if (days == -1)
                    {
                        filteredData = filteredData.Where(l => l.Date.Date == DateTime.Today).ToList();
                    }
                    else
                    {
                        var checkDate = DateTime.Today.AddDays(-days);
                        filteredData = filteredData.Where(l => l.Date.Date >= checkDate && l.Date.Date <= DateTime.Today).ToList();
                    }
                }

                if (lob != null)
                {
                    var lineFilter = Guid.Parse(lob.ToString());
                    // Guid.Parse runs before this check, so an invalid filter value throws even
                    // when there are no records. When called from RefreshData, its catch logs the
                    // exception.
                    if (filteredData.Any())
                    {
                        filteredData = filteredData.Where(d => d.LOBUID == lineFilter).ToList();
                    }
                }

                if (carrier != null)
                {
                    var carrierFilter = Guid.Parse(carrier.ToString());
                    if (filteredData.Any())
                    {
                        filteredData = filteredData.Where(d => d.CarrierUID == carrierFilter).ToList();
                    }
                }

                // Without DisplayData the control keeps its current report, but the preview count
                // below is still updated.
                if (DisplayData)
                    maximizedControl.RefreshData(filteredData);
                
                // Only the primary control reaches the preview, and it receives a count rather
                // than the list.
                if (maximizedControl == PrimaryMaximizedControl)
                    PreviewControl.UpdateControl(filteredData.Count);
            }

            // Raised once after all controls in the pass have been filtered.
            if (DocumentRefreshed != null)
                DocumentRefreshed(PreviewControl.Code, null);
        }
    }
}
