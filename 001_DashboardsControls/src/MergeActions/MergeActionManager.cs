/*
 * Keeps the merge actions tile and its full views in step: it fetches data, binds it, reports the
 * primary view's count to the tile and applies single-record updates. The constructor wires the
 * tile's events and the full view's UpdateMergeAction callback to this manager. RefreshData
 * fetches when needed and then FilterData binds each view; both paths skip work while the tile is
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using SoldeLin.Core.Shared;
using SystemShared;
using Entities.Merge;
namespace Dashboards.Controls.MergeActions
{
    /// <summary>
    /// Keeps the Merge Actions of the full views and the tile count up to date.
    /// </summary>
    public class MergeActionManager : BaseDashboardManager
    {
        public MergeActionManager(MergeActionMaximizedControl maximizedControl, MergeActionPreviewControl previewControl)
        {
            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
            maximizedControl.UpdateMergeAction = UpdateRecord;
        }

        public override void UpdateRecord(object value)
        {
            if (!PreviewControl.Visibility)
                return;

            if (value is Guid)
            {
                // A bare id is queued under MRGAC instead of being applied at once; values of any
                // other type are ignored.
                DashboardMethods.AddRefreshQueueItem("MRGAC", value);
            }
            else if (value is MergeActionView)
            {
                MaximizedControls.ForEach(c => c.UpdateControl(value));
                FilterData(null);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            if (Refreshing || !PreviewControl.Visibility)
                return;

            Refreshing = true;
            DisplayData = displayData;
            MaximizedControls.ForEach(c => c.LoadControls());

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
                // Data is fetched again unless this is a plain display: with displayData true,
                // manual false and a list already loaded, the cached list is only rebound.
                if (!DisplayData || manual || ((PrimaryMaximizedControl as MergeActionMaximizedControl).MergeActions == null))
                    MaximizedControls.ForEach(c => c.RefreshData());

                FilterData(null);
                MaximizedControls.ForEach(c => c.UpdateTimeText());
            }
            catch (Exception exception)
            {
                SystemMethods.WriteToEventLog(exception);
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), exception, "There was an error refreshing the Merge Actions Dashboard.");
            }

            // Cleared after the catch, so a failed refresh doesn't block later ones.
            Refreshing = false;

            if (manual)
                UpdateManager.CloseWaitForm();
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is MergeActionMaximizedControl))
                return;

            var control = new MergeActionMaximizedControl();
            control.LoadControls();
            // The copy is loaded and given the sender's filters before its own fetch, so the
            // pop-out starts as a copy of the sender.
            control.CloneFilters(sender);
            control.RefreshData();
            base.PopOutControl(control);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            // A merge action view as sender limits the work to that one view; a null or any other
            // sender covers all views.
            var controls = senderMaximizedControl is MergeActionMaximizedControl ? MaximizedControls.Where(c => c == senderMaximizedControl).ToList() : MaximizedControls;

            foreach (var maximizedControl in controls)
            {
                var data = (maximizedControl as MergeActionMaximizedControl).MergeActions ?? new List<MergeActionView>();

                if (DisplayData)
                    maximizedControl.RefreshData(data);

                // Only the primary view reports: 12 merge actions there send 12 to the tile and to
                // DocumentRefreshed, and a null list counts as 0.
                if (maximizedControl == PrimaryMaximizedControl)
                    PreviewControl.UpdateControl(data.Count);

                if (DocumentRefreshed != null && maximizedControl == PrimaryMaximizedControl)
                    DocumentRefreshed(PreviewControl.Code, data.Count);
            }
        }
    }
}
