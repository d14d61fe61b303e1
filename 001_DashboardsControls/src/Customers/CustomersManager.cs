/*
 * Loads and shows customer snapshot data for one dashboard panel, which is made of a preview
 * control and one or more maximized views. RefreshData is guarded by the shared Refreshing flag
 * and by preview visibility. It can show a wait form, has each view fetch its data, then calls
 * FilterData. FilterData pushes each view's current customers to its display and sends the primary
 * view's count to the preview. DocumentRefreshing is raised before the fetch and DocumentRefreshed
 * after filtering, and PopOutControl builds a detached copy of a view with the same date and
 * filters.
 */
using Dashboards.Classes;
using Dashboards.Controls.Base;
using SoldeLin.Core.Shared;
using ReportEntities.Classes;
using ReportEntities.ReportViews;
using SystemShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Entities;

namespace Dashboards.Controls.Customers
{
    public class CustomersManager : BaseDashboardManager
    {
        /// <summary>
        /// Registers the given view with the base manager and routes the preview's visibility and
        /// double-click events to the base handlers.
        /// </summary>
        public CustomersManager(CustomersMaximizedControl maximizedControl, CustomersPreviewControl previewControl)
        {
            base.AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
        }

        /// <summary>
        /// displayData decides whether views redraw and manual marks a user-driven refresh; for
        /// example, an automatic call outside the refresh window with displayData false returns
        /// before any fetch.
        /// </summary>
        public override void RefreshData(bool displayData, bool manual = false)
        {
            // Drops a nested or overlapping call while a refresh is already running.
            if (Refreshing)
            {
                return;
            }

            // A hidden preview means the panel is not refreshed at all.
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
                // Automatic refreshes outside the time frame still proceed when data is to be
                // displayed; only silent ones are skipped, and the flag is cleared before leaving.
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
                if (manual)
                {
                    // Only a manual refresh repopulates the shared snapshot before the views read
                    // from it.
                    UpdateManager.PopulateSnapshotCustomers();
                }

                // An automatic refresh that displays data skips fetching and redisplays what the
                // views already hold.
                if (!DisplayData || manual)
                {
                    foreach (var maximizedControl in MaximizedControls)
                    {
                        ((CustomersMaximizedControl)maximizedControl).GetData(DisplayData);
                    }
                }

                // A null sender makes FilterData process every maximized view.
                FilterData(null);

                foreach (var maximizedControl in MaximizedControls)
                {
                    maximizedControl.UpdateTimeText();
                }
            }
            catch (Exception ex)
            {
                SystemMethods.WriteToEventLog(ex);
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), ex, "There was an error refreshing the Customers Dashboard.");
            }

            // Cleared after the catch so a logged failure does not block later refreshes.
            Refreshing = false;

            if (manual)
            {
                UpdateManager.CloseWaitForm();
            }
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is CustomersMaximizedControl))
            {
                return;
            }

            var maximizedControl = (CustomersMaximizedControl)sender;

            // The new view is loaded before the source's date and filters are copied onto it, and
            // is then handed to the base to pop out.
            var newMaximizedControl = new CustomersMaximizedControl(true);
            newMaximizedControl.LoadControls();
            newMaximizedControl.SetDateFilter(maximizedControl.FilterDate);
            newMaximizedControl.CloneFilters(maximizedControl);
            base.PopOutControl(newMaximizedControl);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            var selectedMaximizedControls = new List<BaseMaximizedControl>();
            // Views are matched by reference, so a sender this manager does not hold leaves the
            // list empty; no view updates, but DocumentRefreshed still fires.
            if (senderMaximizedControl != null && senderMaximizedControl is CustomersMaximizedControl)
            {
                foreach (var maximizedControl in MaximizedControls)
                {
                    if (maximizedControl == (senderMaximizedControl as CustomersMaximizedControl))
                    {
                        selectedMaximizedControls.Add(maximizedControl);
                    }
                }
            }
            else
            {
                selectedMaximizedControls = MaximizedControls;
            }

            foreach (CustomersMaximizedControl customersMaximizedControl in selectedMaximizedControls)
            {
                var filteredData = new List<SnapshotCustomer>();

                // A view with no snapshot container yet is made to fetch before its customers are
                // read.
                if (customersMaximizedControl.SnapshotContainer.SnapshotCustomerContainer == null)
                {
                    customersMaximizedControl.GetData(true);
                }

                customersMaximizedControl.SnapshotContainer.SnapshotCustomerContainer.CurrentCustomers.ForEach(l => filteredData.Add(l));

                if (DisplayData)
                {
                    customersMaximizedControl.RefreshData(customersMaximizedControl.SnapshotContainer);
                }

                // Only the primary view's count reaches the preview.
                if (customersMaximizedControl == PrimaryMaximizedControl)
                {
                    base.PreviewControl.UpdateControl(filteredData.Count);
                }
            }

            if (DocumentRefreshed != null)
            {
                // Passes null as the second argument, raised once after all views are processed.
                DocumentRefreshed.Invoke(PreviewControl.Code, null);
            }
        }
    }
}
