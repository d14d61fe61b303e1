/*
 * Coordinates the X date dashboard: a preview control that shows a count, and maximized controls
 * that hold lists of X date records. RefreshData reloads the controls when needed and then calls
 * FilterData. FilterData narrows each control's records by notification window, CSR, producer,
 * line, carrier, active state and status codes, then hands the result to the control and the
 * primary count to the preview. Outside events reach UpdateRecord. A control can also send back a
 * single updated record through ObjectRefreshed, which swaps it into the primary list and
 * refilters. The inherited Refreshing flag stops refreshes from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Classes.Constants;
using Dashboards.Controls.Base;
using SoldeLin.Core.Shared;
using SystemShared;
using Entities.Constants;
using Entities.Policies;

namespace Dashboards.Controls.XDates
{
    public class XDateManager : BaseDashboardManager
    {
        /// <summary>
        /// Reassigned in FilterData to each control's XDates in turn. RefreshData reloads when it
        /// is null or empty, and ObjectRefreshed uses it when the primary list is null.
        /// </summary>
        public List<ExDatesView> ExDateViews { get; set; } 

        public XDateManager(XDateMaximizedControl maximizedControl, XDatePreviewControl previewControl)
        {
            ExDateViews = new List<ExDatesView>();
            // A maximized control passes single refreshed records back through ObjectRefreshed,
            // which swaps the record by UID into the primary control's list and refilters every
            // control.
            maximizedControl.ObjectRefreshed = ObjectRefreshed;
            AddMaximizedControl(maximizedControl);

            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;

            UpdateManager.XDateUpdated += UpdateRecord;
        }

        /// <summary>
        /// Does nothing while the preview is hidden. A Guid is queued under "XDATE", and an
        /// ExDatesView reloads and refilters every control. Null and any other value are ignored.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            if (!PreviewControl.Visibility)
                return;

            if (value is Guid)
            {
                DashboardMethods.AddRefreshQueueItem("XDATE", value);
            }
            else if (value is ExDatesView)
            {
                MaximizedControls.ForEach(c => c.RefreshData());
                MaximizedControls.ForEach(FilterData);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            if (Refreshing)
                return;

            if (!PreviewControl.Visibility)
                return;

            Refreshing = true;
            DisplayData = displayData;

            // Runs before the time-frame check, so a skipped auto refresh still loads the
            // controls.
            MaximizedControls.ForEach(c => c.LoadControls());

            if (manual)
                UpdateManager.ShowWaitForm("Refreshing Data");
            else if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
            {
                // Cleared before returning so the reentrancy guard does not block later refreshes.
                Refreshing = false;
                return;
            }

            if (DocumentRefreshing != null) DocumentRefreshing(PreviewControl.Code);

            try
            {
                // Reloads from source unless data is being displayed and records are already
                // cached; the condition reduces to !DisplayData || manual || ExDateViews null or
                // empty.
                if ((!DisplayData) || manual || (DisplayData && (ExDateViews == null || ExDateViews.Count <= 0)))
                {
                    MaximizedControls.ForEach(c => c.RefreshData());
                }
                
                MaximizedControls.ForEach(FilterData);
                foreach (var m in MaximizedControls)
                {
                    m.UpdateTimeText();
                }
            }
            catch (Exception report)
            {
                // Logged and not rethrown, so Refreshing is reset and the wait form is closed
                // afterwards.
                SystemShared.SystemMethods.WriteToEventLog(report);
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), report, "There was an error refreshing the X Date Dashboard.");
            }
            
            Refreshing = false;

            if (manual)
                UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// Builds a fresh control that copies the sender's filters and pops it out; senders of
        /// other types are ignored.
        /// </summary>
        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is XDateMaximizedControl))
                return;

            var popSender = sender as XDateMaximizedControl;
            var popControl = new XDateMaximizedControl();

            popControl.LoadControls();
            popControl.CloneFilters(popSender);

            base.PopOutControl(popControl);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            // An X date control as sender restricts filtering to that control, matched by
            // reference; otherwise every control is filtered.
            var filterMaximizedControls = new List<BaseMaximizedControl>();
            if (senderMaximizedControl != null && senderMaximizedControl is XDateMaximizedControl)
            {
                foreach (var m in MaximizedControls)
                {
                    if (m == (senderMaximizedControl as XDateMaximizedControl))
                        filterMaximizedControls.Add(m);
                }
            }
            else
                filterMaximizedControls = MaximizedControls;

            foreach (var m in filterMaximizedControls)
            {
                var daysFilter = m.DaysFilter; 
                var producerFilter = m.ProducerFilter;
                var csrFilter = m.CsrFilter;
                // These filter values arrive as objects; null means the filter is unset.
                object line = m.GetFilterValue("LOB");
                object carrier = m.GetFilterValue("Carrier");
                object statusValue = m.GetFilterValue("ExDateStatus");
                object active = m.GetFilterValue("ExDateActive");

                var filteredData = new List<ExDatesView>();
                ExDateViews = (m as XDateMaximizedControl).XDates;
                // Copied into a new list so the control's own XDates list stays unchanged.
                if (ExDateViews != null) ExDateViews.ForEach(v => filteredData.Add(v));

                // 0 means no filter. -1 keeps notifications due exactly today. N keeps today
                // through today+N, so 30 keeps the next 30 days. A missing NotificationDate reads
                // as DateTime.MinValue, so it only survives when the filter is 0.
                switch (daysFilter)
                {
                    case 0:
                        break;
                    case -1:
                        filteredData = filteredData.Where(l => l.NotificationDate.GetValueOrDefault().Date == DateTime.Today).ToList();
                        break;
                    default:
                        DateTime stopDate = DateTime.Today.AddDays(daysFilter);
                        filteredData = filteredData.Where(l =>
                            l.NotificationDate.GetValueOrDefault().Date >= DateTime.Today
                            &&
                            l.NotificationDate.GetValueOrDefault().Date <= stopDate).ToList<ExDatesView>();
                        break;
                }

                if (csrFilter != null && filteredData.Any())
                    filteredData = filteredData.Where(d => d.CSRUID == csrFilter).ToList<ExDatesView>();

                if (producerFilter != null && filteredData.Any())
                    filteredData = filteredData.Where(d => d.ProducerUID == producerFilter.Value).ToList<ExDatesView>();

                if (line != null)
                {
                    // The value is parsed from its string form; a string that is not a Guid makes
                    // Guid.Parse throw FormatException.
                    var lineFilter = Guid.Parse(line.ToString());
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.PolicyLineUID == lineFilter).ToList();
                }

                if (carrier != null)
                {
                    var carrierFilter = Guid.Parse(carrier.ToString());
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.CarrierUID == carrierFilter).ToList();
                }

                // -1 means no filter, 1 keeps active records only, and any other non-negative
                // value, such as 0, keeps inactive records only.
                if (active != null && Convert.ToInt16(active.ToString()) > -1)
                {
                    var activePolicies = Convert.ToInt16(active.ToString()) == 1;
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.Active == activePolicies).ToList();
                }

                // The status is a comma list such as "A, B", split and trimmed into "A" and "B".
                // Matches are appended code by code, so a code listed twice adds its records
                // twice. A set status that matches nothing empties the list.
                if (statusValue != null)
                {
                    var newStatusList = new List<ExDatesView>();
                    foreach (var s in statusValue.ToString().Split(','))
                    {
                        var trimmedString = s.Trim();

                        if (filteredData.Any())
                            newStatusList.AddRange(filteredData.Where(d => d.ExDatePrimaryStatusCode == trimmedString).ToList());
                    }

                    filteredData = newStatusList;
                }

                // Controls receive the list only when data is displayed; the preview count is
                // updated regardless.
                if (DisplayData) m.RefreshData(filteredData);

                if (m == PrimaryMaximizedControl)
                    PreviewControl.UpdateControl(filteredData.Count);
                if (DocumentRefreshed != null && m == PrimaryMaximizedControl)
                    DocumentRefreshed(PreviewControl.Code, filteredData.Count);
            }
        }

        /// <summary>
        /// Uses the primary control's XDates, or ExDateViews when that is null. It removes any
        /// record with the same UID and appends the new one, so the record moves to the end, then
        /// refilters every control. A value that is not an ExDatesView leaves record null, and
        /// reading its UID throws.
        /// </summary>
        public void ObjectRefreshed(object value = null)
        {
            var record = value as ExDatesView;
            var xDates = ((XDateMaximizedControl)PrimaryMaximizedControl).XDates ?? ExDateViews;
            xDates.RemoveAll(v => v.UID == record.UID);
            xDates.Add(record);

            FilterData(null);
        }
    }
}
