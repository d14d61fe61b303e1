/*
 * Coordinates the sales dashboard: it owns the full-size sales controls and a preview tile, and
 * reacts to the preview's visibility and double-click events. A refresh is guarded against
 * re-entry, makes sure each control is set up, and shows a wait form only for manual refreshes. An
 * automatic refresh is skipped when it falls outside the auto-refresh time frame and nothing is
 * displayed. When data is needed, each control reloads from the source; then each control's
 * records are filtered by producer and carrier and pushed back to it. The primary control's
 * filtered count is pushed to the preview.
 */
using Dashboards.Classes;
using Dashboards.Controls.Base;
using DevExpress.XtraWaitForm;
using SoldeLin.Core.Shared;
using ReportEntities.Classes;
using SystemShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Dashboards.Controls.Sales {
    internal class SalesManager : BaseDashboardManager {
        /// <summary>
        /// Replaced in FilterData by the list held by the control being filtered, so after a full
        /// pass it holds the last control's records. RefreshData reads it to decide whether a
        /// reload is needed.
        /// </summary>
        public List<NewBusinessSalesRecord> SalesRecords { get; set; }

        public List<PolicyProducer> PolicyProducers { get; set; }

        public SalesManager(SalesMaximizedControl maximiedControl, SalesPreviewControl previewControl) {
            SalesRecords = new List<NewBusinessSalesRecord>();

            PolicyProducers = new List<PolicyProducer>();

            AddMaximizedControl(maximiedControl);

            PreviewControl = previewControl;

            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
        }

        public override void RefreshData(bool displayData, bool manual = false) {
            // A call made while a refresh is running returns at once and does nothing.
            if(Refreshing) return;

            Refreshing = true;

            DisplayData = displayData;

            // Calling this on every refresh is cheap because each control's LoadControls returns
            // early once it is set up.
            MaximizedControls.ForEach(c => c.LoadControls());

            if(manual) {
                UpdateManager.ShowWaitForm("Refreshing Data", ShowFormOnTopMode.AboveParent);
            } else if(!IsItWithinTimeFrameForAutoRefresh() && !DisplayData) {
                // The flag is cleared before this early return so later refreshes are not blocked.
                Refreshing = false;
                return;
            }

            DocumentRefreshing?.Invoke(PreviewControl.Code);

            try {
                // Data is reloaded from the source only when nothing is displayed, on a manual
                // refresh, or when no list is held or it is empty. Otherwise the controls' cached
                // records are filtered again.
                if(!DisplayData || manual || (DisplayData && (SalesRecords == null || SalesRecords.Count <= 0))) MaximizedControls.ForEach(c => c.RefreshData());

                // Each control is passed in as its own sender, so each call filters only that
                // control.
                MaximizedControls.ForEach(FilterData);

                MaximizedControls.ForEach(m => m.UpdateTimeText());
            } catch(Exception ex) {
                // Errors are logged and swallowed, so the flag below is still cleared and a manual
                // wait form is still closed.
                ex.WriteToEventLog();
                SystemShared.SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex,
                    "There was an error refreshing the Sales Dashboard.");

            }

            Refreshing = false;

            if(manual) UpdateManager.CloseWaitForm();
        }

        protected override void PopOutControl(BaseMaximizedControl sender) {
            if(!(sender is SalesMaximizedControl)) return;

            var senderList = sender as SalesMaximizedControl;

            var myControl = new SalesMaximizedControl();

            // Loading sets the built-in and saved defaults first, so the sender's filters cloned
            // next are what the copy starts with.
            myControl.LoadControls();

            myControl.CloneFilters(senderList);

            base.PopOutControl(myControl);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl) {
            var controlsToRefresh = new List<BaseMaximizedControl>();

            // A null or non-sales sender refilters every control; otherwise only the control that
            // is the same object as the sender is refiltered.
            if(senderMaximizedControl == null || !(senderMaximizedControl is SalesMaximizedControl))
                controlsToRefresh = MaximizedControls;
            else {
                foreach(var control in MaximizedControls) {
                    if(control == (senderMaximizedControl as SalesMaximizedControl)) controlsToRefresh.Add(control);
                }
            }

            foreach(var control in controlsToRefresh) {
                var days = control.DaysFilter;
                var producers = control.ProducerFilter;
                var entities = control.GetFilterValue("LOB");
                var carriers = control.GetFilterValue("Carrier");

                var filteredData = new List<NewBusinessSalesRecord>();

                SalesRecords = (control as SalesMaximizedControl).SalesRecords;

                // Records are copied into a new list, so filteredData is always a separate list
                // from the control's, even when no filter applies.
                SalesRecords?.ForEach(l => filteredData.Add(l));

                // The hidden days filter (Today) is not applied, as the view compares whole weeks,
                // months and years; nor is the LOB filter, as a record names its line but has no UID.
                if(producers != null) filteredData = filteredData.Where(l => l.ProducerUID == producers).ToList();

                // The carrier filter value is turned into text and parsed as a Guid; text that is
                // not a Guid throws, and RefreshData's catch logs it.
                if(carriers != null) filteredData = filteredData.Where(l => l.CarrierUID == Guid.Parse(carriers.ToString())).ToList();

                // The preview count below is still updated when nothing is displayed; for example,
                // 25 records cut to 7 by the producer filter show 7 on the preview.
                if(DisplayData) control.RefreshData(filteredData);

                if(control == PrimaryMaximizedControl) PreviewControl.UpdateControl(filteredData.Count);
            }

            // Raised once per call, after all selected controls, with a null second argument.
            DocumentRefreshed?.Invoke(PreviewControl.Code, null);
        }
    }
}
