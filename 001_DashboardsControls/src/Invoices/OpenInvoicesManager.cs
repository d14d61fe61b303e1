/*
 * Keeps the open-invoices dashboard in sync. It holds a cached list of open invoice rows, reloads
 * it from DashboardMethods when needed, and pushes agency-filtered copies to each maximized grid
 * and the row count to the preview tile. Invoice and receipt updates arrive through UpdateManager
 * events: a Guid queues a single-record refresh, while null triggers a full RefreshData.
 * RefreshData guards against re-entry with the Refreshing flag and skips work while the preview is
 * hidden, then FilterData fans the data out and raises DocumentRefreshed for the primary control.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using Entities;
using Entities.Accounting;
using DevExpress.XtraWaitForm;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using SoldeLin.Core.Shared;
using SystemShared;

namespace Dashboards.Controls.Invoices
{
    public class OpenInvoicesManager : BaseDashboardManager
    {
        #region Properties

        /// <summary>
        /// Shared cache read by FilterData for every maximized control. RefreshData only refetches
        /// it when data is not yet displayed, when the refresh is manual, or when the list is
        /// empty.
        /// </summary>
        public List<LedgerTransactionsView> OpenInvoicesView { get; set; }

        #endregion

        #region Constructor

        public OpenInvoicesManager(OpenInvoicesMaximizedControl maximizedControl, OpenInvoicesPreviewControl previewControl)
        {
            OpenInvoicesView = new List<LedgerTransactionsView>();

            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;

            // Both invoice and receipt changes funnel into the same UpdateRecord handler.
            UpdateManager.InvoiceUpdated += UpdateRecord;
            UpdateManager.ReceiptUpdated += UpdateRecord;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Ignored while the preview is hidden. A Guid is queued under the "INV" code, null forces
        /// a non-display refresh, and any other value type does nothing.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            if (!PreviewControl.Visibility) { return; }

            if (value is Guid)
            {
                DashboardMethods.AddRefreshQueueItem("INV", value);
            }
            else if (value == null)
            {
                RefreshData(false);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            if (Refreshing) { return; }
            if (!PreviewControl.Visibility) { return; }

            Refreshing = true;
            DisplayData = displayData;
            // LoadControls runs on each maximized control before the auto-refresh early return, so
            // controls are loaded even when no data is fetched.
            MaximizedControls.ForEach(c => c.LoadControls());

            if (manual) { UpdateManager.ShowWaitForm("Refreshing Data", ShowFormOnTopMode.AboveAll); }
            else
            {
                // On an automatic call outside the refresh time frame with nothing displayed yet,
                // the flag is cleared before returning so later calls are not blocked.
                if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
                {
                    //This dashboard has yet to display initial data.
                    Refreshing = false;
                    return;
                }
            }

            if (DocumentRefreshing != null)
            {
                DocumentRefreshing(PreviewControl.Code);
            }

            try
            {
                // Example: an automatic refresh with displayData true and 12 cached rows skips the
                // fetch and only refilters. With an empty cache the list is fetched.
                if ((!DisplayData) || (manual) || (DisplayData && (OpenInvoicesView.Count <= 0)))
                {
                    OpenInvoicesView = DashboardMethods.GetOpenInvoicesView(Dashboards.Classes.Globals.InitialRefreshDone);
                }

                FilterData(null);
                foreach (BaseMaximizedControl c in MaximizedControls)
                {
                    c.UpdateTimeText();
                }
            }
            catch (Exception ex)
            {
                SystemMethods.WriteToEventLog(ex);
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), ex, "There was an error refreshing the Open Invoice Dashboard.");
            }

            // This runs after the catch, so a logged exception from the fetch or filter still
            // clears the flag and closes a manual wait form.
            Refreshing = false;
            if (manual) { UpdateManager.CloseWaitForm(); }
        }

        /// <summary>
        /// Pops out a fresh maximized control that copies the sender's filters instead of moving
        /// the sender. Senders of any other type are ignored.
        /// </summary>
        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is OpenInvoicesMaximizedControl)) { return; }

            OpenInvoicesMaximizedControl currentControl = sender as OpenInvoicesMaximizedControl;
            OpenInvoicesMaximizedControl newControl = new OpenInvoicesMaximizedControl();
            newControl.LoadControls();
            newControl.CloneFilters(currentControl);

            base.PopOutControl(newControl);
        }

        /// <summary>
        /// A null sender, as from RefreshData, refilters every control, while a matching sender
        /// refilters only itself. Each control gets a new list holding the same row objects, kept
        /// only where the row's AgencyUID belongs to one of the user's agencies. Example: 10 cached
        /// rows with 7 in the user's agencies gives the grid 7 rows and the preview a count of 7.
        /// </summary>
        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            List<BaseMaximizedControl> filterControls = new List<BaseMaximizedControl>();

            if ((senderMaximizedControl != null) && (senderMaximizedControl is OpenInvoicesMaximizedControl))
            {
                foreach (BaseMaximizedControl c in MaximizedControls)
                {
                    if (c == (senderMaximizedControl as OpenInvoicesMaximizedControl)) { filterControls.Add(c); }
                }
            }
            else { filterControls = MaximizedControls; }

            foreach (BaseMaximizedControl c in filterControls)
            {
                List<LedgerTransactionsView> filteredData = new List<LedgerTransactionsView>();
                OpenInvoicesView.ForEach(o => { filteredData.Add(o); });

                if (filteredData.Any())
                {
                    filteredData = filteredData.Where(d => SystemGlobals.User.Agencies.Any(a => a.UID == d.AgencyUID)).ToList();
                }

                // Update GridControl
                if (DisplayData) { c.RefreshData(filteredData); }

                // Update PreviewControl
                PreviewControl.UpdateControl(filteredData.Count);
                // Raised only for the primary control, so listeners get one notification per pass
                // even when several controls are refiltered.
                if ((DocumentRefreshed != null) && (c == PrimaryMaximizedControl))
                {
                    DocumentRefreshed(PreviewControl.Code, filteredData.Count);
                }
            }
        }

        #endregion
    }
}
