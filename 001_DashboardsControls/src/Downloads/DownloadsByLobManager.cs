/*
 * Loads snapshot downloads for the line-of-business dashboard and narrows them by the maximized
 * control's day, LOB and carrier filters. RefreshData returns at once while the preview is hidden.
 * Otherwise it raises DocumentRefreshing, sets up the maximized control, fetches records through
 * the reporting service proxy and calls FilterData. FilterData shows a wait form, builds the
 * filtered list and hands it to both the maximized and preview controls. It then raises
 * DocumentRefreshed and closes the wait form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using ReportEntities.Classes;
using Common;
using Proxies;

namespace Dashboards.Controls.Downloads
{
    public class DownloadsByLobManager : IDashboardManager
    {
        //Controls and Objects
        private DownloadsByLobMaximizedControl _maximizedControl;
        private DownloadsByLobPreviewControl _previewControl;

        //Properties
        public List<SnapshotDownload> SnapshotDownloads { get; set; }
        /// <summary>
        /// Result of the last FilterData; each pass replaces it with a new list rather than
        /// changing it in place.
        /// </summary>
        public List<SnapshotDownload> FilteredData { get; set; }

        //Methods and Events
        public Classes.Constants.DocumentStateChangedDelegate DocumentRefreshing { get; set; }

        /// <summary>
        /// Invoked with the preview code and null after each filtering pass.
        /// </summary>
        public Classes.Constants.DocumentUpdateCaptionDelegate DocumentRefreshed { get; set; }

        public DownloadsByLobManager(DownloadsByLobMaximizedControl maximizedControl, DownloadsByLobPreviewControl previewControl)
        {
            //Members
            SnapshotDownloads = new List<SnapshotDownload>();
            FilteredData = new List<SnapshotDownload>();
            _maximizedControl = maximizedControl;
            _previewControl = previewControl;
        }

        public void RefreshData(bool displayData, bool manual = false)
        {
            // A hidden preview skips the fetch and raises no events.
            if (!_previewControl.Visibility)
                return; //Function

            if (DocumentRefreshing != null)
                DocumentRefreshing.Invoke(_previewControl.Code);

            // Sets up the maximized control before FilterData reads its filter values.
            _maximizedControl.LoadControls();

            // No dashboard filters are sent, and the day, LOB and carrier narrowing happens
            // afterwards in FilterData.
            SnapshotDownloads = ProxyManager.ReportingServiceProxy.GetSnapshotDownloads(120, new List<DashboardFilter>());

            FilterData();
        }

        private void PopOutControl(BaseMaximizedControl sender)
        {
        }

        public void RemoveMaximizedControlFromPopOut(BaseMaximizedControl control)
        {
        }

        public void FilterData()
        {
            // This wait form is closed at the end of the method, after the controls and the event
            // have been updated.
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Filtering Data");
            var days = _maximizedControl.DaysFilter;
            var lob = _maximizedControl.GetFilterValue("LOB");
            var carrier = _maximizedControl.GetFilterValue("Carrier");
            FilteredData = new List<SnapshotDownload>();
            // Starts as a copy of all records, which is the result when days is 0 and no LOB or
            // carrier is chosen.
            SnapshotDownloads.ForEach(d => FilteredData.Add(d));

            // Days 0 means no date limit, and -1 keeps today only. Any other N keeps dates from N
            // days before today through today; with 7, a record from seven days ago stays and one
            // from eight days ago is dropped.
            if (days != 0)
            {
                if (days == -1)
                {
                    // Both date branches read SnapshotDownloads directly and replace the copy.
                    FilteredData = SnapshotDownloads.Where(l => l.Date.Date == DateTime.Today).ToList();
                }
                else
                {
                    var checkDate = DateTime.Today.AddDays(-days);
                    FilteredData = SnapshotDownloads.Where(l => l.Date.Date >= checkDate && l.Date.Date <= DateTime.Today).ToList();
                }
            }

            if (lob != null)
            {
                // The filter value is read through its text, so a value that is not a GUID makes
                // Guid.Parse throw FormatException.
                var lineFilter = Guid.Parse(lob.ToString());
                FilteredData = FilteredData.Where(d => d.LOBUID == lineFilter).ToList();
            }

            if (carrier != null)
            {
                var carrier1 = Guid.Parse(carrier.ToString());
                FilteredData = FilteredData.Where(d => d.CarrierUID == carrier1).ToList();
            }

            _maximizedControl.RefreshData(FilteredData);
            // The preview receives the same filtered list as the maximized control.
            _previewControl.UpdateControl(FilteredData);
            if (DocumentRefreshed != null)
                DocumentRefreshed(_previewControl.Code, null);
            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }
    }
}
