/*
 * Caches an agency snapshot and pushes it to the maximized agency controls and the preview
 * control. RefreshData does nothing while a refresh is already running or the preview is hidden.
 * Otherwise it fetches a new snapshot when one is needed and then calls FilterData. FilterData
 * hands the cached list to each target control and shows the first snapshot's active-customer
 * count in the preview. Shared state is the SnapshotAgency list plus the Refreshing and
 * DisplayData flags. DocumentRefreshing is raised before the fetch and DocumentRefreshed after the
 * controls are updated.
 */
using System;
using System.Collections.Generic;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using SoldeLin.Core.Shared;
using ReportEntities.Classes;
using SystemShared;

namespace Dashboards.Controls.Agency
{
    public class AgencyManager : BaseDashboardManager
    {
        /// <summary>
        /// Holds a single snapshot after a fetch, because each fetch clears the list before adding
        /// one item; FilterData reads it as element 0.
        /// </summary>
        public List<SnapshotAgency> SnapshotAgency { get; set; }

        public AgencyManager(AgencyMaximizedControl maximizedControl, AgencyPreviewControl previewControl)
            : base()
        {
            SnapshotAgency = new List<SnapshotAgency>();

            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;

            // Routes the preview's visibility changes and double clicks to this manager.
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
        }

        /// <summary>
        /// displayData decides whether maximized controls receive data; manual shows a wait form
        /// and skips the auto-refresh time-frame check.
        /// </summary>
        public override void RefreshData(bool displayData, bool manual = false)
        {
            // The Refreshing flag blocks overlapping refreshes and is cleared on every exit below,
            // including after a caught exception.
            if (Refreshing) return;
            if (!PreviewControl.Visibility) return;

            Refreshing = true;
            DisplayData = displayData;

            MaximizedControls.ForEach(c => { c.LoadControls(); });

            // An automatic refresh outside the allowed time frame with nothing to display stops
            // here, after clearing Refreshing.
            if (manual) UpdateManager.ShowWaitForm("Refreshing Data");
            else if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
            {
                Refreshing = false;
                return;
            }
            if (DocumentRefreshing != null)
                DocumentRefreshing(PreviewControl.Code);
            try
            {
                // A call that only displays data reuses the cache; for example, with displayData
                // true, manual false and Count 1, no fetch happens.
                if (!DisplayData || manual || (DisplayData && SnapshotAgency.Count <= 0))
                {
                    SnapshotAgency.Clear();
                    SnapshotAgency.Add(DashboardMethods.GetSnapshotAgency(Dashboards.Classes.Globals.InitialRefreshDone));
                }

                // A null sender means every maximized control is updated.
                FilterData(null);
                MaximizedControls.ForEach(x => x.UpdateTimeText());
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the flag reset and wait-form close below
                // still run.
                SystemMethods.WriteToEventLog(ex);
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodInfo.GetCurrentMethod(), ex, "There was an error refreshing the Agency Dashboard.");
            }

            Refreshing = false;
            if (manual) UpdateManager.CloseWaitForm();
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is AgencyMaximizedControl)) return;

            var max = new AgencyMaximizedControl();
            max.LoadControls();

            base.PopOutControl(max);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            var controls = new List<BaseMaximizedControl>();

            // A sender that is null or not an agency control selects the whole MaximizedControls
            // list by reference, not a copy.
            if (senderMaximizedControl != null && senderMaximizedControl is AgencyMaximizedControl)
            {
                foreach (var c in MaximizedControls)
                    if (c == (senderMaximizedControl as AgencyMaximizedControl))
                        controls.Add(c);
            }
            else controls = MaximizedControls;

            foreach (var c in controls)
            {
                var data = new List<SnapshotAgency>();

                data = SnapshotAgency;

                // Controls get data only when DisplayData is set, but the preview is updated in
                // either case.
                if (DisplayData) c.RefreshData(data);

                PreviewControl.UpdateControl(data[0].ActiveCustomers);
            }

            if (DocumentRefreshed != null)
                DocumentRefreshed(PreviewControl.Code, null);
        }
    }
}
