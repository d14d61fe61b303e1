/*
 * Keeps one shared list of customers with credits and pushes copies of it to the maximized
 * dashboard controls and to the preview count. The constructor wires the grid's refresh hook, the
 * preview's visibility and double-click events, and the invoice and receipt update notifications.
 * RefreshData refuses to re-enter or to run while the preview is hidden, reloads the list from
 * DashboardMethods when needed, and then FilterData hands out the data and raises
 * DocumentRefreshed for the primary control.
 */
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities;
using SoldeLin.Core.Shared;
using SystemShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Dashboards.Controls.CustomerCredits
{
    public class CustomerCreditsManager : BaseDashboardManager
    {
        /// <summary>
        /// Shared source list. FilterData gives each control a new list holding these items, never
        /// this list itself.
        /// </summary>
        public List<CustomerWithCredits> CustomersWithCredits { get; set; }

        public CustomerCreditsManager(CustomerCreditsMaximizedControl maximizedControl, CustomerCreditsPreviewControl previewControl) : base()
        {
            this.CustomersWithCredits = new List<CustomerWithCredits>();

            // The grid's hook therefore triggers a manual, displaying refresh.
            maximizedControl.Grid.refreshData = new CustomerCreditsGridControl.RefreshGridData(RefreshData);
            this.AddMaximizedControl(maximizedControl);

            this.PreviewControl = previewControl;
            this.PreviewControl.MadeVisible += VisibilityChanged;
            this.PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
            
            // Invoice and receipt changes are both handled by UpdateRecord.
            UpdateManager.InvoiceUpdated += UpdateRecord;
            UpdateManager.ReceiptUpdated += UpdateRecord;
        }

        public override void UpdateRecord(object value)
        {
            // While the preview is hidden, updates are dropped rather than queued.
            if (!this.PreviewControl.Visibility)
                return;

            // A Guid is queued under "INV" instead of reloading at once. A null value reloads
            // without displaying, and any other value is ignored.
            if (value is Guid)
                DashboardMethods.AddRefreshQueueItem("INV", value);
            else if (value == null)
                this.RefreshData(false);
        }

        public void RefreshData()
        {
            this.RefreshData(true, true);
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            // The Refreshing flag blocks overlapping refreshes. It is cleared before each return
            // further down, including after a caught exception.
            if (this.Refreshing)
                return;

            if (!this.PreviewControl.Visibility)
                return;

            this.Refreshing = true;
            this.DisplayData = displayData;

            // The controls are loaded before the time-frame check, so they load even when an
            // automatic refresh stops early.
            this.MaximizedControls.ForEach(c =>
            {
                c.LoadControls();
            });

            // A manual refresh always continues, under a wait form. An automatic refresh continues
            // if it displays data. A non-displaying automatic refresh outside the auto-refresh
            // window stops here.
            if (manual)
                UpdateManager.ShowWaitForm("Refreshing Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);
            else if (!this.IsItWithinTimeFrameForAutoRefresh() && !this.DisplayData)
            {
                this.Refreshing = false;
                return;
            }

            if (DocumentRefreshing != null)
                DocumentRefreshing(this.PreviewControl.Code);

            try
            {
                // The list is reloaded unless a displaying, non-manual refresh already has data.
                // Example: RefreshData(true) with 12 cached customers skips the fetch and only
                // refilters.
                if (!this.DisplayData || manual || (this.DisplayData && this.CustomersWithCredits.Count <= 0))
                    this.CustomersWithCredits = DashboardMethods.GetCustomersWithCredit(Dashboards.Classes.Globals.InitialRefreshDone);

                FilterData(null);

                foreach (var m in MaximizedControls)
                    m.UpdateTimeText();
            }
            catch (Exception x)
            {
                // The error is logged to both the event log and event tracking, and the method
                // still clears Refreshing afterwards.
                SystemMethods.WriteToEventLog(x);
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), x, "There was an error refreshing the Open Invoice Dashboard.");
            }

            this.Refreshing = false;

            // The wait form is closed only on a manual refresh, matching where it was opened.
            if (manual)
                UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// Senders of any other type are ignored. The base class receives a fresh control that
        /// copies the sender's filters and has GoToRecord disabled, not the sender itself.
        /// </summary>
        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is CustomerCreditsMaximizedControl))
                return;

            CustomerCreditsMaximizedControl max = sender as CustomerCreditsMaximizedControl;
            CustomerCreditsMaximizedControl popout = new CustomerCreditsMaximizedControl();
            popout.LoadControls();
            popout.CloneFilters(max);
            popout.DisableGoToRecord = true;

            base.PopOutControl(popout);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            List<BaseMaximizedControl> based = new List<BaseMaximizedControl>();

            // With a matching sender, only that control (matched by reference) is refreshed;
            // otherwise every maximized control is.
            if (senderMaximizedControl != null && senderMaximizedControl is CustomerCreditsMaximizedControl)
            {
                foreach (var b in MaximizedControls)
                {
                    if (b == (senderMaximizedControl as CustomerCreditsMaximizedControl))
                        based.Add(b);
                }
            }
            else
                based = MaximizedControls;

            foreach (var max in based)
            {
                List<CustomerWithCredits> filteredData = new List<CustomerWithCredits>();
                // Each copy holds every item, so filteredData.Count equals
                // CustomersWithCredits.Count on each pass.
                CustomersWithCredits.ForEach(u => filteredData.Add(u));

                // Without DisplayData the grid keeps its old rows, but the preview count below is
                // still updated.
                if (this.DisplayData)
                    max.RefreshData(filteredData);

                this.PreviewControl.UpdateControl(filteredData.Count);

                // Listeners are notified once per refresh, on the primary control's pass only.
                if (DocumentRefreshed != null && max == this.PrimaryMaximizedControl)
                    DocumentRefreshed(this.PreviewControl.Code, filteredData.Count);
            }
        }
    }
}
