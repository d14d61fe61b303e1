/*
 * Drives the expirations dashboard: each maximized control reloads its expired policies, which are
 * then narrowed by that control's day, CSR, line, carrier, customer-line and agency filters and
 * pushed back to it. The constructor hooks the preview control's visibility and double-click
 * events and the update manager's policy-updated event, and both UpdateRecord and RefreshData do
 * nothing while the preview is hidden. The Refreshing flag keeps RefreshData from running twice at
 * once. The primary maximized control's filtered count feeds the preview tile and the
 * DocumentRefreshed event. LatestPoliciesViews is replaced for each control inside FilterData, so
 * after a pass it holds the last control's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities;
using Entities.Policies;
using SoldeLin.Core.Shared;
using ReportEntities.Classes;
using SystemShared;

namespace Dashboards.Controls.Expirations
{
    public class ExpirationManager : BaseDashboardManager
    {
        public ExpirationManager(ExpirationsMaximizedControl maximizedControl, ExpirationsPreviewControl previewControl)
        {
            // Both lists start empty so the count check in RefreshData has a list to test before
            // FilterData first replaces LatestPoliciesViews.
            LatestPoliciesViews = new List<LatestPoliciesView>();
            PolicyProducers = new List<PolicyProducer>();

            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
            UpdateManager.PolicyUpdated += UpdateRecord;
        }

        public List<LatestPoliciesView> LatestPoliciesViews { get; set; }
        public List<PolicyProducer> PolicyProducers { get; set; }

        /// <summary>
        /// A Guid only queues a "POL" refresh for later, while a LatestPoliciesView makes every
        /// maximized control reload and refilter at once; any other value is ignored.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            if (!PreviewControl.Visibility)
                return;

            if (value is Guid)
            {
                DashboardMethods.AddRefreshQueueItem("POL", value);
            }
            else if (value is LatestPoliciesView)
            {
                MaximizedControls.ForEach(c => { c.RefreshData(); });
                MaximizedControls.ForEach(FilterData);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            // A call made while a refresh is still running returns at once instead of starting a
            // second load.
            if (Refreshing)
                return;

            if (!PreviewControl.Visibility)
                return;

            Refreshing = true;

            DisplayData = displayData;

            MaximizedControls.ForEach(c => { c.LoadControls(); });

            // A manual refresh always goes ahead behind a wait form; an automatic one that is only
            // counting stops outside the auto-refresh time frame and clears Refreshing so later
            // calls are not blocked.
            if (manual)
                UpdateManager.ShowWaitForm("Refreshing Data");
            else if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
            {
                Refreshing = false;
                return;
            }

            if (DocumentRefreshing != null)
                DocumentRefreshing(PreviewControl.Code);

            try
            {
                // Controls reload when only counting, when manual, or when displaying with no
                // cached policies. Example: DisplayData true, manual false and 12 cached policies
                // skips the reload and only refilters below.
                if ((!DisplayData) || manual || (DisplayData && (LatestPoliciesViews == null || LatestPoliciesViews.Count <= 0)))
                {
                    MaximizedControls.ForEach(c =>
                    {
                        c.RefreshData();
                    });

                    MaximizedControls.ForEach(c =>
                    {
                        FilterData(c);
                    });
                }

                // Null filters every maximized control, so after the reload block each control is
                // filtered a second time.
                FilterData(null);

                foreach (BaseMaximizedControl control in MaximizedControls)
                {
                    control.UpdateTimeText();
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and not rethrown, so Refreshing is still cleared and a manual
                // wait form still closes below.
                SystemMethods.WriteToEventLog(exception);
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), exception, "There was an error refreshing the Expirations Dashboard.");
            }

            Refreshing = false;

            if (manual)
                UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// Builds a fresh control with the sender's filters copied onto it instead of moving the
        /// sender itself.
        /// </summary>
        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is ExpirationsMaximizedControl))
                return;

            var senderHistoryControl = sender as ExpirationsMaximizedControl;
            var control = new ExpirationsMaximizedControl();
            
            control.LoadControls();
            control.CloneFilters(senderHistoryControl);

            base.PopOutControl(control);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            var currentMaximizedControls = new List<BaseMaximizedControl>();

            // A specific expirations control narrows the pass to that one control; null or any
            // other type filters all of them.
            if (senderMaximizedControl != null && senderMaximizedControl is ExpirationsMaximizedControl)
            {
                foreach (BaseMaximizedControl maximizedControl in MaximizedControls)
                {
                    if(maximizedControl == (senderMaximizedControl as ExpirationsMaximizedControl))
                        currentMaximizedControls.Add(maximizedControl);
                }
            }
            else
            {
                currentMaximizedControls = MaximizedControls;
            }

            foreach (BaseMaximizedControl maximizedControl in currentMaximizedControls)
            {
                var days = maximizedControl.DaysFilter;
                Guid? csrFilter = maximizedControl.CsrFilter;
                Guid? producerFilter = maximizedControl.ProducerFilter;
                var lineFilter = maximizedControl.GetFilterValue("LOB");
                var carrier = maximizedControl.GetFilterValue("Carrier");
                var customerLineFilter = maximizedControl.GetFilterValue("CustomerLine");
                var agency = maximizedControl.GetFilterValue("Agency");

                var filteredData = new List<LatestPoliciesView>();

                // When the control's ExpiredPolicies is null, filteredData stays empty and every
                // filter below is skipped.
                LatestPoliciesViews = (maximizedControl as ExpirationsMaximizedControl).ExpiredPolicies;
                
                if (LatestPoliciesViews != null)
                    LatestPoliciesViews.ForEach(l => { filteredData.Add(l); });

                // Zero means no date filter, -1 keeps only policies expiring today, and any other
                // n keeps expirations from n days ago through today. Example: 7 on the 10th keeps
                // the 3rd through the 10th inclusive.
                if (days != 0)
                {
                    if (days == -1)
                        filteredData = filteredData.Where(l => l.ExpirationDate.Date == DateTime.Today).ToList();
                    else
                    {
                        DateTime refreshDate = DateTime.Today.AddDays(-days);
                        filteredData = filteredData.Where(l => l.ExpirationDate.Date >= refreshDate && l.ExpirationDate.Date <= DateTime.Today).ToList();
                    }
                }

                if (csrFilter != null && filteredData.Any())
                    filteredData = filteredData.Where(d => d.CSRUID == csrFilter.Value).ToList();

                if (lineFilter != null)
                {
                    // The line, carrier and agency filter values arrive as objects and are parsed
                    // from their string form; Guid.Parse throws on a string that is not a Guid.
                    Guid lineFilter2 = Guid.Parse(lineFilter.ToString());
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.PolicyLineUID == lineFilter2).ToList();
                }

                if (carrier != null)
                {
                    Guid carrier2 = Guid.Parse(carrier.ToString());
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.CarrierUID == carrier2).ToList();
                }

                // A null or empty customer-line value counts as no filter.
                if (customerLineFilter != null && !string.IsNullOrEmpty(customerLineFilter.ToString()))
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.CustomerLine == customerLineFilter.ToString()).ToList();

                // With no agency chosen, rows are limited to the agencies on the current user.
                if (agency != null)
                {
                    Guid agency2 = Guid.Parse(agency.ToString());
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.AgencyUID == agency2).ToList();
                }
                else if (filteredData.Any())
                {
                    filteredData = filteredData.Where(d => SystemGlobals.User.Agencies.Any(a => a.UID == d.AgencyUID)).ToList();
                }

                // When only counting, the grid keeps its old rows but the preview count below
                // still updates.
                if(DisplayData)
                    maximizedControl.RefreshData(filteredData);

                if (maximizedControl == PrimaryMaximizedControl)
                    PreviewControl.UpdateControl(filteredData.Count);

                // Only the primary control's count is published through DocumentRefreshed.
                if (DocumentRefreshed != null && maximizedControl == PrimaryMaximizedControl)
                    DocumentRefreshed(PreviewControl.Code, filteredData.Count);
            }
        }
    }
}
