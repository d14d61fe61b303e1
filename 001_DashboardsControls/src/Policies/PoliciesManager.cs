/*
 * Coordinates the policies dashboard, where a preview tile and one or more maximized policy views
 * share one refresh cycle. RefreshData loads each view's controls and may show a wait form and
 * repopulate snapshot data through UpdateManager. It then asks the views to fetch data and calls
 * FilterData, which pushes each view's snapshot into its report and sends the primary view's
 * current-policy count to the preview. The Refreshing flag blocks overlapping refreshes, and
 * DocumentRefreshing and DocumentRefreshed bracket each pass that gets past the early exits.
 */
using System;
using System.Collections.Generic;
using Common;
using SoldeLin.Core.Shared;
using SystemShared;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using ReportEntities.Classes;

namespace Dashboards.Controls.Policies
{
    public class PoliciesManager : BaseDashboardManager
    {
        #region Initiation

        /// <summary>
        /// The preview tile's visibility change and double-click are routed to the base manager's
        /// handlers here.
        /// </summary>
        public PoliciesManager(PoliciesMaximizedControl maximizedControl, PoliciesPreviewControl previewControl)
        {
            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;

            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
        }

        #endregion //Initiation

        #region Methods

        public override void RefreshData(bool displayData, bool manual = false)
        {
            // A refresh already in progress makes any further call return at once.
            if (Refreshing) return;

            // A hidden preview tile skips refreshing entirely and leaves Refreshing untouched.
            if (!PreviewControl.Visibility) return;

            Refreshing = true;

            DisplayData = displayData;

            // A policies view returns early from LoadControls after its first setup, so calling it
            // on every refresh only does work once.
            MaximizedControls.ForEach(c => c.LoadControls());

            if (manual)
                UpdateManager.ShowWaitForm("Refreshing Data");
            else if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
            {
                // This ends automatic refreshes outside the allowed time window when no display
                // was requested; the flag must be cleared first or every later refresh would be
                // blocked.
                Refreshing = false;
                return;
            }

            DocumentRefreshing?.Invoke(PreviewControl.Code);

            try
            {
                if (manual)
                {
                    // Only manual refreshes repopulate the shared policy and carrier snapshots,
                    // before the views read them.
                    UpdateManager.PopulateSnapshotPolicies();
                    UpdateManager.PopulateSnapshotCarriers();
                }

                // Views fetch on a manual refresh or when DisplayData is false, though GetData
                // itself loads only when passed true.
                if (!DisplayData || manual)
                {
                    foreach (PoliciesMaximizedControl control in MaximizedControls)
                    {
                        control.GetData(DisplayData);
                    }
                }

                // A null sender makes FilterData update every maximized view rather than one.
                FilterData(null);

                foreach (BaseMaximizedControl control in MaximizedControls)
                {
                    control.UpdateTimeText();
                }
            }
            catch (Exception ex)
            {
                SystemMethods.WriteToEventLog(ex);
                SystemGlobals.EventTracking.LogException(
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    ex,
                    "There was an error refreshing the Policies Dashboard."
                );
            }

            // This is cleared after the catch, so a failed refresh does not block later refreshes.
            Refreshing = false;

            if (manual)
                UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// The popped-out view is a new control that is set up and given the source view's filter
        /// date, not the source itself; senders of other types are ignored.
        /// </summary>
        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is PoliciesMaximizedControl))
                return;

            PoliciesMaximizedControl sourceControl = sender as PoliciesMaximizedControl;

            PoliciesMaximizedControl control = new PoliciesMaximizedControl();
            control.LoadControls();
            control.SetDateFilter(sourceControl.FilterDate);

            base.PopOutControl(control);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            List<BaseMaximizedControl> controlsToFilter = new List<BaseMaximizedControl>();

            // A policies sender narrows the pass to that one view, while a null or other sender
            // selects every view.
            if ((senderMaximizedControl != null && senderMaximizedControl is PoliciesMaximizedControl))
            {
                foreach (BaseMaximizedControl control in MaximizedControls)
                {
                    if (control == (senderMaximizedControl as PoliciesMaximizedControl))
                    {
                        controlsToFilter.Add(control);
                    }
                }
            }
            else
            {
                // This shares the manager's own list rather than copying it.
                controlsToFilter = MaximizedControls;
            }

            foreach (PoliciesMaximizedControl control in controlsToFilter)
            {
                List<SnapshotPolicy> filteredData = new List<SnapshotPolicy>();

                // A view with no policy container yet loads one for its current filter date before
                // it is read.
                if (control.SnapshotContainer.SnapshotPolicyContainer == null)
                    control.GetData(true);

                if (control.SnapshotContainer.SnapshotPolicyContainer.CurrentPolicies != null)
                    control.SnapshotContainer.SnapshotPolicyContainer.CurrentPolicies.ForEach(l => filteredData.Add(l));

                control.RefreshData(control.SnapshotContainer);
                // Only the primary view drives the preview figure: 3 current policies send 3 to
                // the tile, and prior policies are not counted.
                if (control == PrimaryMaximizedControl)
                    PreviewControl.UpdateControl(filteredData.Count);
            }

            // This is raised once per pass with a null second argument, after all selected views
            // are updated.
            DocumentRefreshed?.Invoke(PreviewControl.Code, null);
        }

        #endregion //Methods
    }
}
