/*
 * Runs a pending-transactions dashboard. It connects a preview control and its maximized controls
 * to refresh, update and double-click events. It reloads data into the maximized controls, then
 * narrows each control's transactions by CSR, line, carrier and agency before pushing them back.
 * RefreshData is skipped while a refresh is running or the preview is hidden. Only the primary
 * maximized control's count reaches the preview and DocumentRefreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraWaitForm;
using Dashboards.Controls.Base;
using Dashboards.Classes;
using SoldeLin.Core.Shared;
using ReportEntities.Classes;
using SystemShared;
using Entities;

namespace Dashboards.Controls.Pending {
    public class PendingManager : BaseDashboardManager {

        #region Public Properties

        /// <summary>
        /// FilterData overwrites this with each processed control's own list, so after a pass it
        /// holds the list of the last control that was not setting defaults.
        /// </summary>
        public List<PendingTransaction> PendingTransactions { get; set; }
        public List<PolicyProducer> PolicyProducers { get; set; }

        #endregion

        #region Constructors

        public PendingManager(PendingMaximizedControl maximizedControl, PendingPreviewControl previewControl) {
            PendingTransactions = new List<PendingTransaction>();
            PolicyProducers = new List<PolicyProducer>();
            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
            maximizedControl.DataUpdated += DataUpdatedOnMaximizedControl;
            UpdateManager.PolicyUpdated += UpdateRecord;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Ignored while the preview is hidden. A Guid is queued under "POL" for later refresh
        /// instead of reloading now. A PendingTransaction reloads and refilters every maximized
        /// control. Any other value is ignored.
        /// </summary>
        public override void UpdateRecord(object value) {
            if (!PreviewControl.Visibility)
                return;
            if (value is Guid) {
                DashboardMethods.AddRefreshQueueItem("POL", value);
                return;
            }
            if (value is PendingTransaction) {
                MaximizedControls.ForEach(c => c.RefreshData());
                MaximizedControls.ForEach(FilterData);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false) {
            if (Refreshing)
                return;
            if (!PreviewControl.Visibility)
                return;
            // Set before any loading, so nested calls, such as one raised through DataUpdated,
            // return at the first guard.
            Refreshing = true;
            DisplayData = displayData;
            MaximizedControls.ForEach(c => c.LoadControls());
            // A manual refresh always proceeds behind a wait form. An automatic one outside the
            // refresh time frame stops here unless data display was requested.
            if (manual) {
                UpdateManager.ShowWaitForm("Refreshing Data", ShowFormOnTopMode.AboveAll);
            }
            else if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData) {
                Refreshing = false;
                return;
            }
            if (DocumentRefreshing != null)
                DocumentRefreshing.Invoke(PreviewControl.Code);
            try {
                // The reload is skipped only for a non-manual display refresh that already has
                // cached transactions. For example, displayData true, manual false and 12 cached
                // rows means the rows are only refiltered.
                if ((!DisplayData || manual) || (DisplayData && (PendingTransactions == null || PendingTransactions.Count <= 0))) {
                    MaximizedControls.ForEach(c => c.RefreshData());
                }
                MaximizedControls.ForEach(FilterData);

                foreach (var m in MaximizedControls) {
                    m.UpdateTimeText();
                }
            }
            catch (Exception e) {
                SystemMethods.WriteToEventLog(e);
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), e, "There was an error refreshing the Pending Policy Dashboard.");
            }
            Refreshing = false;
            if (manual) {
                UpdateManager.CloseWaitForm();
            }
        }

        /// <summary>
        /// The popped-out control is a new instance that loads its own controls and copies the
        /// sender's filters. Hooking DataUpdated lets its changes trigger the same refresh path as
        /// the original.
        /// </summary>
        protected override void PopOutControl(BaseMaximizedControl sender) {
            if (!(sender is PendingMaximizedControl))
                return;
            var senderControl = sender as PendingMaximizedControl;
            var control = new PendingMaximizedControl();
            control.LoadControls();
            control.DataUpdated += DataUpdatedOnMaximizedControl;
            control.CloneFilters(senderControl);
            base.PopOutControl(control);
        }

        /// <summary>
        /// A PendingMaximizedControl sender limits filtering to that exact instance by reference. A
        /// null sender or another type filters every maximized control.
        /// </summary>
        protected override void FilterData(BaseMaximizedControl senderMaximizedControl) {
            List<BaseMaximizedControl> filteredMaximizedControls = new List<BaseMaximizedControl>();
            if (senderMaximizedControl != null && senderMaximizedControl is PendingMaximizedControl) {
                foreach (var control in MaximizedControls) {
                    if (control == (senderMaximizedControl as PendingMaximizedControl))
                        filteredMaximizedControls.Add(control);
                }
            }
            else {
                filteredMaximizedControls = MaximizedControls;
            }
            foreach (var mMaximizedControl in filteredMaximizedControls) {
                // Controls still applying default filter values are skipped, so they neither
                // receive data nor update the preview count.
                if (!mMaximizedControl.SettingDefault) {
                    var days = mMaximizedControl.DaysFilter;
                    var csrFilter = mMaximizedControl.CsrFilter;
                    var producers = mMaximizedControl.ProducerFilter;
                    var lobFilter = mMaximizedControl.GetFilterValue("LOB");
                    var carrierFilter = mMaximizedControl.GetFilterValue("Carrier");
                    var customerLineFilter = mMaximizedControl.GetFilterValue("CustomerLine");
                    var agencyFilter = mMaximizedControl.GetFilterValue("Agency");
                    // Rows are copied into a new list, so the filter steps below never modify the
                    // control's own list.
                    var filteredData = new List<PendingTransaction>();
                    PendingTransactions = (mMaximizedControl as PendingMaximizedControl).PendingTransactions;
                    if (PendingTransactions != null) {
                        PendingTransactions.ForEach(l => {
                            filteredData.Add(l);
                        });
                    }

                    if (csrFilter != null && filteredData.Any()) {
                        filteredData = filteredData.Where(d => d.CSRUID == csrFilter.Value).ToList();
                    }
                    if (lobFilter != null) {
                        // Guid.Parse throws if the filter value's text is not a Guid.
                        Guid lineFilter = Guid.Parse(lobFilter.ToString());
                        if (filteredData.Any()) {
                            filteredData = filteredData.Where(d => d.PolicyLineUID == lineFilter).ToList();
                        }
                    }

                    if (carrierFilter != null) {
                        Guid carrier = Guid.Parse(carrierFilter.ToString());
                        if (filteredData.Any()) {
                            filteredData = filteredData.Where(d => d.CarrierUID == carrier).ToList();
                        }
                    }

                    if (agencyFilter != null) {
                        Guid agency = Guid.Parse(agencyFilter.ToString());
                        if (filteredData.Any()) {
                            filteredData = filteredData.Where(d => d.AgencyUID == agency).ToList();
                        }
                    }
                    else {
                        if (filteredData.Any()) {
                            filteredData = filteredData.Where(d => SystemGlobals.User.Agencies.Any(a => a.UID == d.AgencyUID)).ToList();
                        }
                    }
                    // Rows are pushed to the control only when displaying data. The preview count
                    // below is updated either way.
                    if (DisplayData)
                        mMaximizedControl.RefreshData(filteredData);
                    // Only the primary control sets the preview count and raises
                    // DocumentRefreshed.
                    if (mMaximizedControl == PrimaryMaximizedControl)
                        PreviewControl.UpdateControl(filteredData.Count);
                    if (DocumentRefreshed != null && mMaximizedControl == PrimaryMaximizedControl)
                        DocumentRefreshed.Invoke(PreviewControl.Code, filteredData.Count);
                }
            }
        }
        #endregion

        #region Delegate/Event Handle Methods

        /// <summary>
        /// Any data change in a maximized control requests a display refresh. This returns at once
        /// if a refresh is already running.
        /// </summary>
        private void DataUpdatedOnMaximizedControl(object sender, EventArgs e) {
            RefreshData(true);
        }

        #endregion
    }
}
