/*
 * Runs a dashboard backed by a saved report's SQL. The constructor finds the report by UID, runs
 * its query once and keeps the DataSet. It then wires the preview's visibility and double-click
 * events and the shared activity-update event. RefreshData re-runs the stored query only on a
 * manual refresh or when not displaying. FilterData hands the first table, unfiltered, to the
 * maximized controls and notifies the preview and document listeners, while the Refreshing flag
 * keeps refreshes from overlapping.
 */
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities;
using Entities.Constants;
using SoldeLin.Core.Shared;
using ReportEntities.Reports;
using Reports;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SystemShared;
using Proxies;

namespace Dashboards.Controls.Generic
{
    public class GenericManager : BaseDashboardManager
    {
        /// <summary>
        /// Result of the last query run; FilterData reads only table 0 of it.
        /// </summary>
        public DataSet _data;
        /// <summary>
        /// Report SQL picked in the constructor and reused by every later refresh; FirstOrDefault
        /// leaves it null when no report has the given UID.
        /// </summary>
        private string _sql = "";

        public GenericManager(GenericMaximizedControl maximizedControl, GenericPreviewControl previewControl, Guid reportUID)
        {
            List<Report> reports = ProxyManager.ReportingServiceProxy.ReturnAllReports();
            _sql = reports.Where(s => s.UID == reportUID).Select(c => c.SqlQueryText).FirstOrDefault();
            _data = ProxyManager.ReportingServiceProxy.ExecuteSQL(_sql);

            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;

            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
            SoldeLin.Core.Shared.UpdateManager.ActivityUpdated += UpdateRecord;
        }
        
        /// <summary>
        /// Nothing happens while the preview is hidden. A Guid is queued under the "ACT" code for a
        /// later refresh instead of being applied now, and a TasksView re-pushes the cached DataSet
        /// to all controls without querying.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            if (PreviewControl.Visibility == false)
            {
                return;
            }
            if (value is Guid)
            {
                Guid guid = (Guid)value;
                DashboardMethods.AddRefreshQueueItem("ACT", guid);
                return;
            }
            if (value is TasksView)
            {
                FilterData(null);
            }
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is GenericMaximizedControl))
            {
                return;
            }
            GenericMaximizedControl popControl = sender as GenericMaximizedControl;
            GenericMaximizedControl newControl = new GenericMaximizedControl();
            newControl.LoadControls();
            newControl.CloneFilters(popControl);

            base.PopOutControl(newControl);
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            // Guard against a refresh starting while one runs; the flag is cleared after the try
            // block, so a caught error does not leave it set.
            if (Refreshing == true)
            {
                return;
            }
            if (PreviewControl.Visibility == false)
            {
                return;
            }
            Refreshing = true;
            DisplayData = displayData;
            MaximizedControls.ForEach((BaseMaximizedControl c) => { c.LoadControls(); });
            // Manual refreshes always go ahead behind a wait form; automatic ones stop here
            // outside the auto-refresh window, clearing the flag first.
            if (manual)
            {
                SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Refreshing Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);
            }
            else if (IsItWithinTimeFrameForAutoRefresh() == false)
            {
                Refreshing = false;
                return;
            }
            if (DocumentRefreshing != null)
            {
                DocumentRefreshing(PreviewControl.Code);
            }
            try
            {
                // On an automatic refresh with displayData true, the DataSet from the constructor
                // or the previous query is reused; otherwise the query runs again.
                if (DisplayData == false || manual == true)
                {                    
                    _data = ProxyManager.ReportingServiceProxy.ExecuteSQL(_sql);
                }
                FilterData(null);

            }
            catch (Exception e)
            {
                SystemMethods.WriteToEventLog(e);
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), e, "There was an error refreshing the Activities Dashboard.");
            }
            Refreshing = false;
            if (manual)
            {
                SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
            }
        }
        
        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            List<BaseMaximizedControl> affectedControls = new List<BaseMaximizedControl>();
            // A sender of this manager's control type narrows the update to that one control; null
            // or any other type updates all of them.
            if (senderMaximizedControl != null && senderMaximizedControl is GenericMaximizedControl)
            {
                foreach (BaseMaximizedControl bm in MaximizedControls)
                {
                    if (bm == (senderMaximizedControl as GenericMaximizedControl))
                    {
                        affectedControls.Add(bm);
                    }
                }
            }
            else
            {
                affectedControls = MaximizedControls;
            }

            foreach (BaseMaximizedControl maximizedControl in affectedControls)
            {
                DataSet data = _data;
                int? daysFilter = Convert.ToInt16(maximizedControl.DaysFilter);

                Guid? csrUid = maximizedControl.CsrFilter;

                if (DisplayData == true)
                {
                    // Rows reach the grid only when displaying; the preview and DocumentRefreshed
                    // are still notified, with a count of 0.
                    maximizedControl.RefreshData(data.Tables[0]);
                }
                PreviewControl.UpdateControl(0);
                // Only the primary control reports to document listeners, so several maximized
                // controls produce one notification.
                if (DocumentRefreshed != null && maximizedControl == PrimaryMaximizedControl)
                {
                    DocumentRefreshed(PreviewControl.Code, 0);
                }
            }
        }
    }

    /// <summary>
    /// Plain holder of an ID, a report ID and a name, with no behaviour of its own.
    /// </summary>
    public class GenericManagerData
    {
        public Guid UID { get; set; }

        public Guid ReportUID { get; set; }

        public string Name { get; set; }

        public GenericManagerData()
        {
        }
    }
}
