/*
 * Keeps a dashboard panel of recently created customers current and filtered. RefreshData is gated
 * by the Refreshing flag and preview visibility. It reloads the views when needed, then FilterData
 * narrows each view's customers by days, creator, line and agency. FilterData redraws views when
 * DisplayData is set, sends the primary view's count to the preview and raises DocumentRefreshed.
 * Customer updates arrive through UpdateManager.CustomerUpdated: a bare Guid is queued, while a
 * full view record triggers an immediate reload and filter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities.Constants;
using SoldeLin.Entity.Classes;
using ReportEntities.ReportViews;
using SystemShared;
using SoldeLin.Core.Shared;
using System;

namespace Dashboards.Controls.Customers
{
    public class RecentCustomerManager : BaseDashboardManager
    {
        /// <summary>
        /// Overwritten by FilterData with each processed view's list, so after a pass it holds the
        /// last view's customers; RefreshData reads it to decide whether to reload.
        /// </summary>
        public List<CreatedCustomersView> RecentCustomersViews { get; set; }

        public RecentCustomerManager(RecentCustomerMaximizedControl maximizedControl, RecentCustomerPreviewControl previewControl)
        {
            RecentCustomersViews = new List<CreatedCustomersView>();

            base.AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;

            // Subscribes this manager to customer changes raised anywhere through UpdateManager.
            UpdateManager.CustomerUpdated += UpdateRecord;
        }

        /// <summary>
        /// Any value other than a Guid or a CreatedCustomersView is ignored, as is every update
        /// while the preview is hidden.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            if (!PreviewControl.Visibility)
            {
                return;
            }

            //this is for updates that only need to know the record entityuid
            if (value is Guid)
            {
                DashboardMethods.AddRefreshQueueItem("CUST", value);
            }

            //this is for the actual full fledged update
            else if (value is CreatedCustomersView)
            {
                MaximizedControls.ForEach(c => c.RefreshData());
                MaximizedControls.ForEach(FilterData);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            if (Refreshing)
            {
                return;
            }

            if (!PreviewControl.Visibility)
            {
                return;
            }

            Refreshing = true;
            DisplayData = displayData;

            MaximizedControls.ForEach(c => c.LoadControls());

            if (manual)
            {
                UpdateManager.ShowWaitForm("Refreshing Data");
            }
            else
            {
                if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
                {
                    Refreshing = false;
                    return;
                }
            }

            if (DocumentRefreshing != null)
            {
                DocumentRefreshing.Invoke(PreviewControl.Code);
            }

            try
            {
                // Reloads on a silent refresh, a manual one, or a displaying refresh with nothing
                // cached; for example, displayData true, not manual, with 5 cached rows skips the
                // reload and only refilters.
                if (!DisplayData || manual || (DisplayData && (RecentCustomersViews == null || RecentCustomersViews.Count <= 0)))
                {
                    MaximizedControls.ForEach(c => c.RefreshData());
                    // In this branch each view is filtered here and then again by the
                    // FilterData(null) call below.
                    MaximizedControls.ForEach(c => this.FilterData(c));
                }

                FilterData(null);

                foreach (var maximizedControl in MaximizedControls)
                {
                    maximizedControl.UpdateTimeText();
                }
            }
            catch (Exception ex)
            {
                SystemMethods.WriteToEventLog(ex);
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), ex, "There was an error refreshing the Recent Customer Dashboard.");
            }

            Refreshing = false;

            if (manual)
            {
                UpdateManager.CloseWaitForm();
            }
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is RecentCustomerMaximizedControl))
            {
                return;
            }

            var maximizedControl = (RecentCustomerMaximizedControl)sender;

            var newMaximizedControl = new RecentCustomerMaximizedControl();
            newMaximizedControl.LoadControls();
            newMaximizedControl.CloneFilters(maximizedControl);
            base.PopOutControl(newMaximizedControl);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            var selectedMaximizedControls = new List<BaseMaximizedControl>();
            if (senderMaximizedControl != null && senderMaximizedControl is RecentCustomerMaximizedControl)
            {
                foreach (var maximizedControl in MaximizedControls)
                {
                    if (maximizedControl == (senderMaximizedControl as RecentCustomerMaximizedControl))
                    {
                        selectedMaximizedControls.Add(maximizedControl);
                    }
                }
            }
            else
            {
                selectedMaximizedControls = MaximizedControls;
            }
            foreach (RecentCustomerMaximizedControl maximizedControl in selectedMaximizedControls)
            {
                // Days 0 disables the date filter, -1 keeps today only, and n keeps rows created
                // from n days before today through today; for example, 7 keeps eight calendar days
                // counting today.
                var days = maximizedControl.DaysFilter;
                var userFilter = maximizedControl.CsrFilter;
                var customerLineFilter = maximizedControl.GetFilterValue("CustomerLine");
                var agencyFilter = maximizedControl.GetFilterValue("Agency");

                var filteredData = new List<CreatedCustomersView>();

                // Set from the view itself on every iteration, so the copy below is empty when the
                // view has no list.
                RecentCustomersViews = maximizedControl.Customers;

                if (RecentCustomersViews != null)
                {
                    RecentCustomersViews.ForEach(l => filteredData.Add(l));
                }

                if (days != 0)
                {
                    if (days == -1)
                    {
                        // A missing CreateDate becomes DateTime.MinValue, so such rows drop out
                        // under any date filter.
                        filteredData = filteredData.Where(l => l.CreateDate.GetValueOrDefault().Date == DateTime.Today).ToList();
                    }
                    else
                    {
                        var compareDate = DateTime.Today.AddDays(-days);
                        filteredData = filteredData.Where(l => l.CreateDate.GetValueOrDefault().Date >= compareDate).ToList();
                    }
                }

                if (userFilter != null && filteredData.Any())
                {
                    // The CSR filter value is compared against the creator's UID, not the CSR
                    // columns.
                    filteredData = filteredData.Where(d => d.CreateUserUID == userFilter.Value).ToList();
                }

                if (customerLineFilter != null && !string.IsNullOrEmpty(customerLineFilter.ToString()) && filteredData.Any())
                {
                    // An empty or null line value means no line filter; otherwise the match is an
                    // exact string comparison.
                    filteredData = filteredData.Where(d => d.Line == customerLineFilter.ToString()).ToList();
                }

                if (agencyFilter != null) //filtered to agency
                {
                    // The agency filter value must be a Guid string, since Guid.Parse throws
                    // otherwise.
                    var agency = Guid.Parse(agencyFilter.ToString());
                    if (filteredData.Any())
                    {
                        filteredData = filteredData.Where(d => d.AgencyUID == agency).ToList();
                    }
                }
                else //unfiltered to agency, load all with agency for user
                {
                    if (filteredData.Any())
                    {
                        // Without an agency filter, rows are limited to agencies the current user
                        // belongs to.
                        filteredData = filteredData.Where(d => SystemGlobals.User.Agencies.Any(a => a.UID == d.AgencyUID)).ToList();
                    }
                }

                // Counts are still computed and reported when DisplayData is false; only the
                // redraw is skipped.
                if (DisplayData)
                {
                    maximizedControl.RefreshData(filteredData);
                }

                if (maximizedControl == PrimaryMaximizedControl)
                {
                    PreviewControl.UpdateControl(filteredData.Count);
                }

                // Unlike the customers panel, this passes the filtered count, and only for the
                // primary view.
                if (DocumentRefreshed != null && maximizedControl == PrimaryMaximizedControl)
                {
                    DocumentRefreshed.Invoke(PreviewControl.Code, filteredData.Count);
                }
            }
        }
    }
}
