/*
 * Keeps an in-memory list of appointment views and pushes it to the maximized controls and the
 * preview control. The constructor wires the preview's visibility and double-click events and
 * subscribes UpdateRecord to the shared appointment update delegate. RefreshData reloads the list
 * from DashboardMethods when needed and then calls FilterData, which gives each target control a
 * copy of the list and updates the preview count. UpdateRecord handles single changes: a Guid is
 * queued for a later refresh, while a view replaces any entry with the same UID. Both entry points
 * return early while the preview control is not visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entities.Appointments;
using Entities.Constants;
using SoldeLin.Core.Shared;
using Dashboards.Controls.Base;
using SystemShared;
using System.Reflection;
using Dashboards.Classes;
using Proxies;

namespace Dashboards.Controls.Appointments
{
    public class AppointmentManager : BaseDashboardManager
    {
        #region Member Variables

        public List<AppointmentsView> AppointmentViews { get; set; }

        #endregion

        #region Constructors and Destructors

        public AppointmentManager(AppointmentMaximizedControl maximizedControl, AppointmentPreviewControl previewControl)
        {
            AppointmentViews = new List<AppointmentsView>();

            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;

            PreviewControl.MadeVisible += new EventHandler(VisibilityChanged);
            PreviewControl.DoubleClicked += new EventHandler(HandlePreviewDoubleClick);

            // Delegate.Combine appends to the existing invocation list instead of replacing it, so
            // other subscribers to appointment updates keep receiving them.
            UpdateManager.AppointmentUpdated = (UpdateRecordDelegate)Delegate.Combine(UpdateManager.AppointmentUpdated, new UpdateRecordDelegate(UpdateRecord));
        }

        #endregion

        #region Event Subscribers

        public override void UpdateRecord(object value)
        {
            if (!this.PreviewControl.Visibility) { return; }
            if (value is Guid)
            {
                DashboardMethods.AddRefreshQueueItem("APPT", value);
            }
            else if (value is AppointmentsView)
            {
                AppointmentsView view = value as AppointmentsView;
                // Removing every entry with this UID before adding leaves exactly one copy, e.g.
                // two stale views for UID X become one updated view.
                if (this.AppointmentViews.Any(a => a.UID == view.UID))
                {
                    this.AppointmentViews.RemoveAll(a => a.UID == view.UID);
                }

                this.AppointmentViews.Add(view);
                // Passing null makes FilterData refresh every maximized control, not just one.
                this.FilterData(null);
            }
        }

        #endregion

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (sender is AppointmentMaximizedControl)
            {
                AppointmentMaximizedControl maxControl = sender as AppointmentMaximizedControl;
                AppointmentMaximizedControl popOutControl = new AppointmentMaximizedControl();

                // The pop-out control loads its own controls before the filters of the source
                // control are copied onto it.
                popOutControl.LoadControls();

                popOutControl.CloneFilters(maxControl);
                base.PopOutControl(popOutControl);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            if (this.Refreshing) { return; } //It's already in the middle of refreshing

            if (!this.PreviewControl.Visibility) { return; }

            this.Refreshing = true;
            this.DisplayData = displayData;
            
            MaximizedControls.ForEach(delegate(BaseMaximizedControl c)
            {
                c.LoadControls();
            });

            if (manual) { UpdateManager.ShowWaitForm("Refreshing Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent); }
            else
            {
                // An automatic refresh outside the auto-refresh window is abandoned unless data is
                // to be displayed, and Refreshing is reset so later refreshes are not blocked.
                if (!IsItWithinTimeFrameForAutoRefresh() && !this.DisplayData) { this.Refreshing = false; return; }
            }

            if (DocumentRefreshing != null) { DocumentRefreshing(PreviewControl.Code); }
            try
            {
                // The list is fetched again when not displaying, on a manual refresh, or when
                // displaying with an empty list; an automatic refresh that displays 12 cached
                // views reuses them.
                if (!this.DisplayData || manual || (this.DisplayData && this.AppointmentViews.Count <= 0))
                {
                    this.AppointmentViews = DashboardMethods.GetAppointmentViews(Dashboards.Classes.Globals.InitialRefreshDone);
                }

                this.FilterData(null);

                foreach (BaseMaximizedControl c in MaximizedControls)
                {
                    c.UpdateTimeText();
                }
            }
            catch (Exception ex)
            {
                SystemMethods.WriteToEventLog(ex);

                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex,
                    "There was an error refreshing the Appointments Dashboard.");
            }

            // Refreshing is cleared after the try/catch, so a failed load does not block the next
            // refresh.
            this.Refreshing = false;
            if (manual) { UpdateManager.CloseWaitForm(); }
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            List<BaseMaximizedControl> maxControlsToBeUpdated = new List<BaseMaximizedControl>();
            // Only the requesting appointment control is updated; null or another control type
            // updates all maximized controls.
            if (senderMaximizedControl != null && senderMaximizedControl is AppointmentMaximizedControl)
            {
                foreach (BaseMaximizedControl c in MaximizedControls)
                {
                    if (c == senderMaximizedControl as AppointmentMaximizedControl)
                    {
                        maxControlsToBeUpdated.Add(c);
                    }
                }
            }
            else
            {
                maxControlsToBeUpdated = MaximizedControls;
            }

            foreach (BaseMaximizedControl c in maxControlsToBeUpdated)
            {
                AppointmentMaximizedControl maxControl = c as AppointmentMaximizedControl;

                //Filter Data
                List<AppointmentsView> filteredData = new List<AppointmentsView>();
                // Every view is copied unfiltered, so filteredData.Count always equals
                // AppointmentViews.Count.
                this.AppointmentViews.ForEach((Action<AppointmentsView>)delegate(AppointmentsView o)
                {
                    filteredData.Add(o);
                });

                if (this.DisplayData)
                {
                    //Refresh Data
                    maxControl.RefreshAppointmentData(filteredData);
                }

                PreviewControl.UpdateControl(filteredData.Count);
                // The preview count is updated for each control, but DocumentRefreshed is raised
                // only for the primary control.
                if (DocumentRefreshed != null && c == PrimaryMaximizedControl) { DocumentRefreshed(PreviewControl.Code, filteredData.Count); }
            }
        }
    }
}
