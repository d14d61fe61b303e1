/*
 * Manages the activities dashboard tile. It owns a preview control and one or more maximized grid
 * controls: the first one registered is the primary control, and later ones come from pop-outs.
 * RefreshData decides whether the controls reload rows from their source or reuse the rows they
 * already hold. FilterData then narrows each control's list by day and CSR, pushes the list to the
 * grid when DisplayData is set, and reports the primary control's filtered count to the preview
 * and to DocumentRefreshed. Activity updates from outside arrive through
 * UpdateManager.ActivityUpdated and are queued rather than applied to the grids directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SystemShared;

using Entities.Activities;

using Dashboards.Classes;
using Dashboards.Controls.Base;

using SoldeLin.Core.Shared;

using Entities.Constants;

namespace Dashboards.Controls.Activities
{
    public class ActivitiesManager : BaseDashboardManager
    {
        #region Properties

        public List<ActivitiesView> ActivityViews { get; set; }

        #endregion

        /// <summary>
        /// The maximized control is registered before the preview is wired, and the list is empty
        /// at that point, so this control becomes the primary one.
        /// </summary>
        public ActivitiesManager(ActivitiesMaximizedControl maximizedControl, ActivitiesPreviewControl previewControl)
        {
            ActivityViews = new List<ActivitiesView>();

            AddMaximizedControl(maximizedControl);

            this.PreviewControl = previewControl;
            this.PreviewControl.MadeVisible += VisibilityChanged;
            this.PreviewControl.DoubleClicked += HandlePreviewDoubleClick;

            UpdateManager.ActivityUpdated += UpdateRecord;
        }

        /// <summary>
        /// Acts only on Guid values, and only while the preview is visible. They are queued under
        /// the "ACT" key through DashboardMethods instead of touching the grids here.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            if (!this.PreviewControl.Visibility) return;

            if (value is Guid)
            {
                DashboardMethods.AddRefreshQueueItem("ACT", value);
            }
        }

        /// <summary>
        /// LoadControls runs before CloneFilters because LoadControls applies defaults and saved
        /// defaults, which would otherwise overwrite the cloned filters.
        /// </summary>
        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is ActivitiesMaximizedControl)) return;

            ActivitiesMaximizedControl control = sender as ActivitiesMaximizedControl;

            ActivitiesMaximizedControl popOutControl = new ActivitiesMaximizedControl();

            popOutControl.LoadControls();

            popOutControl.CloneFilters(control);

            base.PopOutControl(popOutControl);
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            // These checks return before Refreshing is set, so a call during a refresh, or while
            // the preview is hidden, does nothing.
            if (this.Refreshing) return;
            if (!this.PreviewControl.Visibility) return;

            this.Refreshing = true;
            this.DisplayData = displayData;

            // loop maximized controls and call LoadControls()
            this.MaximizedControls.ForEach(c =>
            {
                c.LoadControls();
            });

            // A manual refresh always goes ahead behind a wait form. An automatic one stops here
            // when the last refresh is under five minutes old (or the dashboard is hidden) and no
            // display was requested.
            if (manual)
            {
                UpdateManager.ShowWaitForm("Refreshing Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.ObsoleteAboveParent);
            }
            else if (!this.IsItWithinTimeFrameForAutoRefresh() && !this.DisplayData)
            {
                this.Refreshing = false;
                return;
            }

            if (this.DocumentRefreshing != null)
            {
                this.DocumentRefreshing(this.PreviewControl.Code);
            }

            try
            {
                if (manual)
                {
                    UpdateManager.PopulateActivities();
                }

                // Controls reload from their source on the first global refresh. After that they
                // reload only for a background pass, a manual pass, or a display request with no
                // cached rows; otherwise the rows each control holds are refiltered as they are.
                // ActivityViews here is whatever the last FilterData pass left, which is the last
                // control it processed.
                if (!Dashboards.Classes.Globals.InitialRefreshDone)
                {
                    this.MaximizedControls.ForEach(c =>
                    {
                        c.RefreshData();
                    });
                }
                else if (!this.DisplayData || manual || (this.DisplayData && (this.ActivityViews == null || this.ActivityViews.Count <= 0)))
                {
                    this.MaximizedControls.ForEach(c =>
                    {
                        c.RefreshData();
                    });
                }

                // Sends the primary control's unfiltered count first; FilterData below sends the
                // filtered count, so the filtered number is the last one sent.
                if (this.DocumentRefreshed != null) this.DocumentRefreshed(this.PreviewControl.Code, this.PrimaryMaximizedControl.DataCount);

                this.FilterData(null);

                foreach (BaseMaximizedControl control in this.MaximizedControls)
                {
                    control.UpdateTimeText();
                }
            }
            catch (Exception ex)
            {
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex, "There was an error refreshing the Activities Dashboard.");
                SystemMethods.WriteToEventLog(ex);
            }

            // The flag is cleared after the catch, so a failure inside the try still allows later
            // refreshes.
            this.Refreshing = false;

            if (manual)
            {
                UpdateManager.CloseWaitForm();
            }
        }

        /// <summary>
        /// A null sender, or one that is not an activities control, refilters every registered
        /// control; otherwise only that sender is refiltered.
        /// </summary>
        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            List<BaseMaximizedControl> maxControlList = new List<BaseMaximizedControl>();

            if (senderMaximizedControl != null && senderMaximizedControl is ActivitiesMaximizedControl)
            {
                foreach (BaseMaximizedControl control in this.MaximizedControls)
                {
                    if (control == (senderMaximizedControl as ActivitiesMaximizedControl))
                    {
                        maxControlList.Add(control);
                    }
                }
            }
            else
            {
                // This is the same list instance, not a copy.
                maxControlList = this.MaximizedControls;
            }

            foreach (BaseMaximizedControl control in maxControlList)
            {
                List<ActivitiesView> filteredData = new List<ActivitiesView>();

                // ActivityViews is overwritten for each control, so afterwards it holds the list
                // of the last control processed.
                this.ActivityViews = (control as ActivitiesMaximizedControl).Activities;

                if (this.ActivityViews != null)
                {
                    this.ActivityViews.ForEach(o => filteredData.Add(o));
                }

                Int16 filterDays = Convert.ToInt16(control.DaysFilter);
                Guid? filterUser = control.CsrFilter;
                DateTime tempDate;
                
                // DaysFilter values as coded: 0 keeps every row, -1 keeps only rows stamped today,
                // and a positive N keeps rows dated on or after today minus N days. For example, N
                // = 7 keeps today plus the seven days before it, eight calendar days.
                if (filterDays != 0)
                {
                    if (filterDays == -1)
                    {
                        filteredData = filteredData.Where(a => a.EntryStamp.Date == DateTime.Today).ToList();
                    }
                    else
                    {
                        tempDate = DateTime.Today.AddDays(-filterDays);
                        filteredData = filteredData.Where(a => a.EntryStamp.Date >= tempDate).ToList();
                    }
                }

                // Each row's UserUID is compared with the chosen user; a null filter keeps rows
                // from all users.
                if (filterUser != null && filteredData.Any())
                {
                    filteredData = filteredData.Where(t => t.UserUID == filterUser).ToList();
                }

                // With DisplayData off, the grid keeps its old rows, but the preview count below
                // is still updated.
                if (this.DisplayData)
                {
                    control.RefreshData(filteredData);
                }

                if (control == this.PrimaryMaximizedControl)
                {
                    this.PreviewControl.UpdateControl(filteredData.Count);
                }

                if (this.DocumentRefreshed != null && control == this.PrimaryMaximizedControl)
                {
                    this.DocumentRefreshed(this.PreviewControl.Code, filteredData.Count);
                }
            }
        }
    }


}
