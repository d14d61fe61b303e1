/*
 * Drives the claims dashboard by coordinating one preview control with a list of maximized
 * controls, reloading their claims and narrowing them by each control's filters. RefreshData and
 * UpdateRecord decide when the maximized controls reload their data, and both hand off to
 * FilterData. FilterData copies each control's claims and applies date, CSR, line, carrier,
 * customer line and agency filters in that order. It then pushes the result back to the control.
 * The primary control's filtered count goes to the preview control and to the DocumentRefreshed
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.XtraWaitForm;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities;
using Entities.Claims;
using Entities.Constants;
using ReportEntities.Classes;
using SystemShared;
using SoldeLin.Core.Shared;

namespace Dashboards.Controls.Claims
{
    public class ClaimsManager : BaseDashboardManager
    {
        #region Declarations

        /// <summary>
        /// Gets or sets the views that we obtained from the last call to the data cache.
        /// </summary>
        /// <value>
        /// The views that were pulled from the last data cache call.
        /// </value>
        public List<ClaimsView> ClaimsViews { get; set; }
        /// <summary>
        /// Gets or sets the producers that we obtained from the last call to the data cache.
        /// </summary>
        /// <value>
        /// The producers that were pulled from the last data cache call.
        /// </value>
        public List<PolicyProducer> PolicyProducers { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Besides wiring the preview events, the constructor subscribes to the static ClaimUpdated
        /// event, so every claim update raised there reaches UpdateRecord on this instance.
        /// </summary>
        public ClaimsManager(ClaimsMaximizedControl maximizedControl, ClaimsPreviewControl previewControl)
        {
            ClaimsViews = new List<ClaimsView>();
            PolicyProducers = new List<PolicyProducer>();
            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
            SoldeLin.Core.Shared.UpdateManager.ClaimUpdated += UpdateRecord;
        }

        #endregion

        #region Events

        /// <summary>
        /// Update a data instance on the dashboard.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            // Updates are dropped while the preview is hidden, so a hidden dashboard does no
            // reload work.
            if (!PreviewControl.Visibility)
                return;

            //If we are passed a GUID, we know that we are updating or inserting
            if (value is Guid)
            {
                // A bare GUID is not loaded here but queued under the "CLAIM" key for a later
                // refresh.
                DashboardMethods.AddRefreshQueueItem("CLAIM", value);
            }
            //If we are passed a view we can just update it.
            else if (value is ClaimsView)
            {
                // A full view triggers a reload of every maximized control, followed by filtering
                // each control on its own.
                MaximizedControls.ForEach(c => c.RefreshData());
                MaximizedControls.ForEach(FilterData);
            }
        }
        /// <summary>
        /// Sets up the data to be filtered and displayed on the charts, treeview, labels.
        /// </summary>
        public override void RefreshData(bool displayData, bool manual = false)
        {
            // The Refreshing flag blocks a second refresh from starting while one is running;
            // every path below that sets it also clears it.
            if (Refreshing)
                return;

            if (!PreviewControl.Visibility)
                return;

            Refreshing = true;
            DisplayData = displayData;
            MaximizedControls.ForEach(c => c.LoadControls());

            // A manual refresh always proceeds with a wait form, while an automatic one with
            // displayData false stops when outside the auto-refresh time frame.
            if (manual)
                UpdateManager.ShowWaitForm("Refreshing Data", ShowFormOnTopMode.AboveParent);
            else if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
            {
                Refreshing = false;
                return;
            }

            if (DocumentRefreshing != null)
                DocumentRefreshing(PreviewControl.Code);

            #region Get data

            // Errors in the data section are logged rather than rethrown, so the flag reset and
            // wait form close below still run.
            try
            {
                // Reload happens when not displaying, when manual, or when displaying with no
                // cached claims. For example, displayData true, not manual and ten cached claims
                // skip the reload and only refilter.
                if (!DisplayData || manual || (DisplayData && (ClaimsViews == null || ClaimsViews.Count <= 0)))
                {
                    MaximizedControls.ForEach(c => c.RefreshData());
                    MaximizedControls.ForEach(FilterData);
                }

                // This pass filters every maximized control, including the case where the reload
                // branch was skipped.
                FilterData(null);

                foreach (var c in MaximizedControls)
                    c.UpdateTimeText();
            }
            catch (Exception exception)
            {
                SystemMethods.WriteToEventLog(exception);
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), exception, "There was an error refreshing the Claims Dashboard.");
            }

            #endregion

            Refreshing = false;
            if (manual)
                UpdateManager.CloseWaitForm();
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            // Only claims controls can pop out; the new control loads, copies the sender's filters
            // and is registered before the base class shows it, so later refreshes filter it too.
            if (!(sender is ClaimsMaximizedControl))
                return;

            var selectedSender = sender as ClaimsMaximizedControl;
            var topControl = new ClaimsMaximizedControl();
            topControl.LoadControls();
            topControl.CloneFilters(selectedSender);
            AddMaximizedControl(topControl);
            base.PopOutControl(topControl);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Filter the dashboard from the selection made in the treeview.
        /// </summary>
        /// <param name="senderMaximizedControl">The maximized control that is sending to be filtered. If null all controls get filtered.</param>
        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            var allMaximized = new List<BaseMaximizedControl>();

            // With a claims sender only that control is filtered; otherwise the loop runs over
            // MaximizedControls itself, not a copy.
            if (senderMaximizedControl != null && senderMaximizedControl is ClaimsMaximizedControl)
            {
                foreach (var m in MaximizedControls)
                {
                    if (m == senderMaximizedControl as ClaimsMaximizedControl)
                        allMaximized.Add(m);
                }
            }
            else
                allMaximized = MaximizedControls;

            foreach (var maximizedControl in allMaximized)
            {
                var daysFilter = maximizedControl.DaysFilter;
                var csrFilter = maximizedControl.CsrFilter;
                var producerFilter = maximizedControl.ProducerFilter;
                var lineFilter = maximizedControl.GetFilterValue("LOB");
                var carrierFilter = maximizedControl.GetFilterValue("Carrier");
                var customerLineFilter = maximizedControl.GetFilterValue("CustomerLine");
                var agencyFilter = maximizedControl.GetFilterValue("Agency");

                var filteredData = new List<ClaimsView>();
                // ClaimsViews is overwritten for each control, so after the loop it holds the last
                // control's claims; filteredData is a separate list, so filtering never changes
                // the control's own list.
                ClaimsViews = (maximizedControl as ClaimsMaximizedControl).Claims;

                if (ClaimsViews != null)
                    ClaimsViews.ForEach(l => filteredData.Add(l));

                // A value of -1 keeps losses dated today, 0 keeps all, and any other N keeps loss
                // dates from today minus N days through today. For example, 7 keeps eight calendar
                // days. A missing LossDate becomes the minimum date and fails both date checks.
                switch (daysFilter)
                {
                    case -1:
                        filteredData = filteredData.Where(l => l.LossDate.GetValueOrDefault().Date == DateTime.Today).ToList();
                        break;
                    case 0:
                        //Do nothing
                        break;
                    default:
                        var timeSpan = DateTime.Today.AddDays(-(daysFilter));
                        filteredData = filteredData.Where(l => l.LossDate.GetValueOrDefault().Date <= DateTime.Today && l.LossDate.GetValueOrDefault().Date >= timeSpan).ToList();
                        break;
                }
                if (csrFilter != null && filteredData.Any())
                    filteredData = filteredData.Where(d => d.CSRUID == csrFilter.Value).ToList();

                if (lineFilter != null)
                {
                    // Filter values arrive as objects and are parsed from their string form, so a
                    // value that is not GUID text makes Guid.Parse throw.
                    var lineUID = Guid.Parse(lineFilter.ToString());

                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.PolicyLineUID == lineUID).ToList();
                }
                if (carrierFilter != null)
                {
                    var carrierUID = Guid.Parse(carrierFilter.ToString());

                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.CarrierUID == carrierUID).ToList();
                }

                // An empty customer line string is treated as no filter; otherwise the match is
                // exact string equality.
                if (customerLineFilter != null && (!string.IsNullOrEmpty(customerLineFilter.ToString()) && filteredData.Any()))
                    filteredData = filteredData.Where(d => d.CustomerLine == customerLineFilter.ToString()).ToList();

                // Without an agency filter, claims are still limited to agencies in the current
                // user's Agencies list.
                if (agencyFilter != null)
                {
                    var agencyUID = Guid.Parse(agencyFilter.ToString());

                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.AgencyUID == agencyUID).ToList();
                }
                else if (filteredData.Any())
                    filteredData = filteredData.Where(d => SystemGlobals.User.Agencies.Any(a => a.UID == d.AgencyUID)).ToList();

                // Filtered claims go to the control only when DisplayData is set, but the primary
                // control's count is still reported below either way.
                if (DisplayData)
                    maximizedControl.RefreshData(filteredData);

                if (maximizedControl == PrimaryMaximizedControl)
                    PreviewControl.UpdateControl(filteredData.Count);

                if (DocumentRefreshed != null && maximizedControl == PrimaryMaximizedControl)
                    DocumentRefreshed(PreviewControl.Code, filteredData.Count);
            }
        }
        #endregion
    }
}
