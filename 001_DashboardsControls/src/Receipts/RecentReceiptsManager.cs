/*
 * Drives the recent-receipts dashboard, made of maximized receipt grids and a preview tile.
 * RefreshData guards against re-entry with the Refreshing flag, skips work while the preview is
 * hidden, reloads the grids only when needed, then runs FilterData on each grid. FilterData copies
 * a grid's Receipts, narrows them by the user's days filter and agencies, pushes the result into
 * the grid when DisplayData is set and reports the primary grid's count to the preview tile.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Entities.Accounting;
using Entities.Constants;

using Dashboards.Controls.Base;

namespace Dashboards.Controls.Receipts
{
    public class RecentReceiptsManager : Dashboards.Classes.BaseDashboardManager
    {
        #region Properties

        /// <summary>
        /// Holds the Receipts list of whichever control FilterData handled last; it is replaced on
        /// each pass, and RefreshData checks it to decide whether a display-only call must reload.
        /// </summary>
        public List<LedgerTransactionsView> RecentReceiptsView { get; set; }

        #endregion

        /// <summary>
        /// The static ReceiptUpdated subscription keeps this manager reachable for as long as that
        /// event holds the handler.
        /// </summary>
        public RecentReceiptsManager(RecentReceiptsMaximizedControl maximizedControl, RecentReceiptsPreviewControl previewControl)
        {
            RecentReceiptsView = new List<LedgerTransactionsView>();

            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;

            SoldeLin.Core.Shared.UpdateManager.ReceiptUpdated += UpdateRecord;
        }

        public override void UpdateRecord(object value)
        {
            if (!PreviewControl.Visibility) { return; } // No need to refresh.

            // A Guid is queued under the receipt code for a later targeted refresh, null reloads
            // and refilters every grid at once, and any other value is ignored.
            if (value is Guid)
            {
                Dashboards.Classes.DashboardMethods.AddRefreshQueueItem("RECPT", value);
            }
            else if(value == null)
            {
                MaximizedControls.ForEach(c => c.RefreshData());
                MaximizedControls.ForEach(FilterData);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            if (Refreshing) { return; } // Do not allow two refresh methods to be called simultaneously.

            if (!PreviewControl.Visibility) { return; } // No need to refresh.

            Refreshing = true;
            DisplayData = displayData;

            MaximizedControls.ForEach(c => c.LoadControls()); // Load the grid controls before doing anything else if we have not yet loaded them.

            // A manual refresh always proceeds behind a wait form; an automatic one without
            // DisplayData stops outside the auto-refresh time frame, clearing Refreshing first so
            // later calls are not blocked.
            if (manual)
            {
                SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Refreshing Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveAll);
            }
            else if(!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
            {
                Refreshing = false;
                return; // No need to refresh because it's not within the specified timeframe.
            }

            if (DocumentRefreshing != null)
            {
                DocumentRefreshing(PreviewControl.Code);
            }

            try
            {
                // Grids reload from the source unless this is a display-only, non-manual call that
                // already has data; for example displayData true, manual false and 12 cached
                // receipts skips the reload and only refilters.
                if (!DisplayData || manual || DisplayData && (RecentReceiptsView == null || RecentReceiptsView.Count <= 0))
                {
                    MaximizedControls.ForEach(c => c.RefreshData());
                }

                MaximizedControls.ForEach(FilterData);

                foreach (BaseMaximizedControl control in MaximizedControls)
                {
                    control.UpdateTimeText();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so Refreshing is still reset and the
                // wait form still closed afterwards.
                SystemShared.SystemMethods.WriteToEventLog(ex);
                SystemShared.SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex, "There was an error refreshing the Recent Receipt Dashboard.");
            }

            Refreshing = false;

            if (manual)
            {
                SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
            }
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            // Only receipt grids can be popped out; the new control loads its grid and copies the
            // sender's filters before the base class takes it over.
            if (!(sender is RecentReceiptsMaximizedControl)) { return; }

            RecentReceiptsMaximizedControl currentControl = sender as RecentReceiptsMaximizedControl;
            RecentReceiptsMaximizedControl newControl = new RecentReceiptsMaximizedControl();

            newControl.LoadControls();
            newControl.CloneFilters(currentControl);
            base.PopOutControl(newControl);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            List<BaseMaximizedControl> controlsToFilter = new List<BaseMaximizedControl>();

            // With a receipt grid as sender, only that grid is filtered; with null or any other
            // control, every grid is.
            if (senderMaximizedControl != null && senderMaximizedControl is RecentReceiptsMaximizedControl)
            {
                foreach (BaseMaximizedControl control in MaximizedControls)
                {
                    if (control == senderMaximizedControl as RecentReceiptsMaximizedControl) { controlsToFilter.Add(control); }
                }
            }
            else
            {
                // This shares the MaximizedControls list itself rather than a copy.
                controlsToFilter = MaximizedControls;
            }

            foreach (BaseMaximizedControl control in controlsToFilter)
            {
                List<LedgerTransactionsView> filteredData = new List<LedgerTransactionsView>();

                RecentReceiptsView = (control as RecentReceiptsMaximizedControl).Receipts;

                if (RecentReceiptsView != null) { RecentReceiptsView.ForEach(r => filteredData.Add(r)); }

                // DaysFilter 0 means no date limit, -1 means today only, and a positive N keeps
                // dates from N days back onward; for example N = 7 on day 10 of a month keeps day
                // 3 onward.
                if (control.DaysFilter != 0) // Then apply the user's days filter.
                {
                    if (control.DaysFilter == -1)
                    {
                        filteredData = filteredData.Where(t => t.Date.Date == DateTime.Today).ToList();
                    }
                    else
                    {
                        DateTime terminationDate = DateTime.Today.AddDays(-control.DaysFilter);
                        filteredData = filteredData.Where(t => t.Date.Date >= terminationDate).ToList();
                    }
                }

                if (filteredData.Any())
                {
                    // Keeps only rows whose AgencyUID matches one of the current user's agencies;
                    // the Any check merely skips this step for an empty list.
                    filteredData = filteredData.Where(d => SystemShared.SystemGlobals.User.Agencies.Any(a => a.UID == d.AgencyUID)).ToList();
                }

                // Without DisplayData the grid keeps its current rows, yet the preview count and
                // DocumentRefreshed below still receive the filtered total.
                if (DisplayData) { control.RefreshData(filteredData); }

                if (control == PrimaryMaximizedControl) { PreviewControl.UpdateControl(filteredData.Count); }

                if (DocumentRefreshed != null && control == PrimaryMaximizedControl) { DocumentRefreshed(PreviewControl.Code, filteredData.Count); }

            }
        }
    }
}
