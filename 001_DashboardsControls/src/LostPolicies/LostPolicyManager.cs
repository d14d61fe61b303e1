/*
 * Drives the lost-policy dashboard by turning each maximized control's LostPolicies list into a
 * filtered list and reporting how many rows remain. RefreshData guards against overlapping runs
 * and a hidden preview, and can reload the controls' data. It then calls FilterData on every
 * control. FilterData narrows the list by days, CSR, line, carrier, customer line and agency, and
 * hands the result to the control when DisplayData is set. The primary control's count goes to the
 * preview and to DocumentRefreshed. Refreshing, DisplayData and LatestPoliciesViews are state
 * shared across these calls.
 */
using DevExpress.XtraWaitForm;
using Entities.Constants;
using Entities.Policies;
using SoldeLin.Core.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using Dashboards.Controls.Base;
using Dashboards.Classes;

namespace Dashboards.Controls.LostPolicies
{
    public class LostPolicyManager : BaseDashboardManager
    {
        /// <summary>
        /// FilterData reassigns this to each filtered control's LostPolicies, so it holds the last
        /// control's list; RefreshData checks it to decide whether a display-only refresh needs a
        /// reload.
        /// </summary>
        public List<LatestPoliciesView> LatestPoliciesViews { get; set; } = new List<LatestPoliciesView>();
        public List<ReportEntities.Classes.PolicyProducer> PolicyProducers { get; set; } = new List<ReportEntities.Classes.PolicyProducer>();

        public LostPolicyManager(LostPolicyMaximizedControl maximizedControl, LostPolicyPreviewControl previewControl)
        {
            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
            // Policy changes raised by UpdateManager are routed into UpdateRecord.
            UpdateManager.PolicyUpdated += UpdateRecord;
        }

        public override void UpdateRecord(object value)
        {
            // Updates are dropped while the preview is hidden. A Guid is queued under "POL" for a
            // later refresh, and a LatestPoliciesView forces an immediate reload and refilter of
            // all controls. Any other value type is ignored.
            if (!PreviewControl.Visibility) return;

            // SEND to QUEUE
            if (value is Guid)
                DashboardMethods.AddRefreshQueueItem("POL", value);
            else if (value is LatestPoliciesView)
            {
                MaximizedControls.ForEach(c => c.RefreshData());
                MaximizedControls.ForEach(FilterData);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            // Every early exit after Refreshing is set must reset it, as the time-frame exit does;
            // otherwise later refreshes would all return here.
            if (Refreshing) return;

            if (!PreviewControl.Visibility) return;

            Refreshing = true;
            DisplayData = displayData;

            MaximizedControls.ForEach(c => c.LoadControls());

            if (manual)
                UpdateManager.ShowWaitForm("Refreshing Data", ShowFormOnTopMode.ObsoleteAboveParent);
            else
            {
                // An automatic refresh continues only inside the auto-refresh window or when data
                // is to be displayed.
                if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
                {
                    Refreshing = false;
                    return;
                }
            }

            if (DocumentRefreshing != null)
                DocumentRefreshing.Invoke(PreviewControl.Code);

            try
            {
                // Reloads when not displaying, on manual refresh, or when nothing is cached; for
                // example, displayData true, manual false and 12 cached rows skips the reload and
                // only refilters.
                if (!DisplayData || manual || (DisplayData && (LatestPoliciesViews == null || LatestPoliciesViews.Count <= 0)))
                    MaximizedControls.ForEach(c => c.RefreshData());

                MaximizedControls.ForEach(FilterData);

                foreach (BaseMaximizedControl m in MaximizedControls)
                {
                    m.UpdateTimeText();
                }
            }
            catch (Exception ex)
            {
                SystemShared.SystemMethods.WriteToEventLog(ex);
                SystemShared.SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex, "There was an error refreshing the Lost Policy Dashboard.");
            }

            Refreshing = false;

            if (manual)
                UpdateManager.CloseWaitForm();
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            // The sender is not moved; a fresh control copies its filters so the pop-out starts
            // with the same view.
            if (!(sender is LostPolicyMaximizedControl)) return;

            LostPolicyMaximizedControl previousControl = sender as LostPolicyMaximizedControl;

            LostPolicyMaximizedControl control = new LostPolicyMaximizedControl();
            control.LoadControls();
            control.CloneFilters(previousControl);
            base.PopOutControl(control);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            List<BaseMaximizedControl> controlsToFilter = new List<BaseMaximizedControl>();

            // A lost-policy sender refilters only itself; null or any other sender refilters every
            // maximized control.
            if (senderMaximizedControl != null && senderMaximizedControl is LostPolicyMaximizedControl)
            {
                foreach (BaseMaximizedControl control in MaximizedControls)
                {
                    if (control == senderMaximizedControl as LostPolicyMaximizedControl)
                        controlsToFilter.Add(control);
                }
            }
            else controlsToFilter = MaximizedControls;

            foreach (BaseMaximizedControl m in controlsToFilter)
            {
                int daysFilter = m.DaysFilter;
                Guid? csrFilter = m.CsrFilter;
                Guid? producerFilter = m.ProducerFilter;
                object lineFilter = m.GetFilterValue("LOB");
                object carrierFilter = m.GetFilterValue("Carrier");
                object customerLineFilter = m.GetFilterValue("CustomerLine");
                object agencyFilter = m.GetFilterValue("Agency");

                List<LatestPoliciesView> filteredData = new List<LatestPoliciesView>();

                // Rows are copied into filteredData so the Where calls below build new lists
                // instead of altering the control's list.
                LatestPoliciesViews = (m as LostPolicyMaximizedControl).LostPolicies;
                if (LatestPoliciesViews != null)
                    LatestPoliciesViews.ForEach(l => {
                            filteredData.Add(l);
                    });

                // 0 applies no date filter and -1 keeps today only. A positive N keeps the last N
                // days through today: N=7 on the 10th keeps the 3rd to the 10th and drops future
                // dates.
                if (daysFilter != 0)
                {
                    if (daysFilter == -1)
                        filteredData = filteredData.Where(l => l.TransactionEffectiveDate.Date == DateTime.Today).ToList();
                    else
                    {
                        DateTime date = DateTime.Today.AddDays(-daysFilter);
                        filteredData = filteredData.Where(l => l.TransactionEffectiveDate.Date <= DateTime.Today && l.TransactionEffectiveDate.Date >= date).ToList();
                    }
                }

                if (csrFilter != null && filteredData.Any())
                    filteredData = filteredData.Where(d => d.CSRUID == csrFilter.Value).ToList();

                if (lineFilter != null)
                {
                    // Line, carrier and agency filter values must be Guid strings; Guid.Parse
                    // throws FormatException otherwise.
                    Guid lineFilter2 = Guid.Parse(lineFilter.ToString());
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.PolicyLineUID == lineFilter2).ToList();
                }

                if (carrierFilter != null)
                {
                    Guid carrier = Guid.Parse(carrierFilter.ToString());
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.CarrierUID == carrier).ToList();
                }

                // Customer line is matched as text, and an empty value means no filter.
                if (customerLineFilter != null && !string.IsNullOrEmpty(customerLineFilter.ToString()))
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.CustomerLine == customerLineFilter.ToString()).ToList();

                // An explicit agency narrows to that agency; without one, rows are limited to
                // agencies of the current user.
                if (agencyFilter != null)
                {
                    Guid agency = Guid.Parse(agencyFilter.ToString());
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.AgencyUID == agency).ToList();
                }
                else if (filteredData.Any())
                    filteredData = filteredData.Where(d => SystemShared.SystemGlobals.User.Agencies.Any(a => a.UID == d.AgencyUID)).ToList();

                // The filtered list is pushed only when displaying, but the preview count and
                // DocumentRefreshed are still updated for the primary control.
                if (DisplayData)
                    m.RefreshData(filteredData);

                if (m == PrimaryMaximizedControl)
                    PreviewControl.UpdateControl(filteredData.Count);

                if (DocumentRefreshed != null && m == PrimaryMaximizedControl)
                    DocumentRefreshed(PreviewControl.Code, filteredData.Count);
            }
        }
    }
}
