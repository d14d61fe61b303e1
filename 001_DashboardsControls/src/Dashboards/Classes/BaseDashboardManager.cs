/*
 * Base class that holds a dashboard's preview control and its maximized controls and connects
 * them. AddMaximizedControl wires each maximized control's filter, refresh, pop-out and
 * refresh-time callbacks back to this manager, and the first control added becomes the primary
 * one. RefreshData, UpdateRecord and FilterData do nothing here and are filled in by subclasses.
 * Subclasses use Refreshing to block a refresh from starting while one is running, and
 * IsItWithinTimeFrameForAutoRefresh to throttle automatic refreshes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dashboards.Controls.Base;
using Dashboards.Forms;
using SystemShared;
using Entities;
using DataHelpers = Common.DataHelpers;
using Entities.Constants;
using DevExpress.XtraWaitForm;

namespace Dashboards.Classes
{
    public class BaseDashboardManager : IDashboardManager
    {
        #region Properties

        public List<BaseMaximizedControl> MaximizedControls { get; set; }
        public BaseMaximizedControl PrimaryMaximizedControl { get; set; }
        public BasePreviewControl PreviewControl { get; set; }

        #endregion

        #region Events

        public Constants.DocumentStateChangedDelegate DocumentRefreshing { get; set; }
        public Constants.DocumentUpdateCaptionDelegate DocumentRefreshed { get; set; }
        public Constants.PreviewDoubleClickedDelegate DoubleClicked { get; set; }

        #endregion

        #region Propeties

        protected Boolean Refreshing { get; set; }
        protected DateTime RefreshTime { get; set; }
        /// <summary>
        /// Reads through PreviewControl, so the preview must be assigned first.
        /// </summary>
        public string Code { get { return this.PreviewControl.Code; } }
        public Boolean DisplayData { get; set; }
        #endregion

        public BaseDashboardManager()
        {
            this.MaximizedControls = new List<BaseMaximizedControl>();

            // Only the time of day of RefreshTime is ever read, so this start value acts as
            // midnight.
            this.RefreshTime = DateTime.Parse("1/1/1753");
        }

        #region Methods

        public virtual void RefreshData(Boolean displayData, Boolean manual = false)
        {
        }

        public virtual void UpdateRecord(object value)
        {
        }

        protected virtual void PopOutControl(BaseMaximizedControl sender)
        {
            // The control is registered and refreshed, as the Refresh button does, before the
            // form is shown, so the pop-out opens with the tile's rows (its own list is empty).
            this.AddMaximizedControl(sender);

            sender.HideControls(true, false);

            this.RefreshData(true, true);

            PopOutForm popOut = new PopOutForm();

            popOut.SetUpControl(sender, this);
            popOut.Show();
        }

        protected virtual void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
        }

        protected void AddMaximizedControl(BaseMaximizedControl maximizedControl)
        {
            // This is the primary Document
            if (!this.MaximizedControls.Any())
            {
                this.PrimaryMaximizedControl = maximizedControl;
            }

            // Plain assignment replaces any callbacks already set on the control, and adding the
            // same control twice is not prevented.
            maximizedControl.FilterUpdated = new Constants.FilterUpdatedDelegate(this.FilterData);
            maximizedControl.RefreshButtonClicked = new Constants.RefreshDataDelegate(this.RefreshFromButtonClick);
            maximizedControl.PopOutClicked = new Constants.MaxControlDelegate(this.PopOutControl);
            maximizedControl.RefreshTimeChanged = new Constants.RefreshTimeChangedDelegate(this.UpdateRefreshTime);

            this.MaximizedControls.Add(maximizedControl);
        }

        public virtual void RemoveMaximizedControlFromPopOut(BaseMaximizedControl control)
        {
            // Removing a control leaves PrimaryMaximizedControl unchanged.
            if (control == null) return;

            if (this.MaximizedControls.Contains(control))
            {
                this.MaximizedControls.Remove(control);
            }
        }

        protected void UpdateRefreshTime(DateTime dateTime)
        {
            this.RefreshTime = dateTime;
        }

        /// <summary>
        /// True when at least 300 seconds of clock time have passed since RefreshTime and the
        /// dashboard is visible. A negative gap is treated as crossing midnight: a last refresh at
        /// 23:58 and a current time of 00:03 give -23:55, plus one day is 5 minutes, or 300
        /// seconds, so it returns true.
        /// </summary>
        protected Boolean IsItWithinTimeFrameForAutoRefresh()
        {
            TimeSpan timeSpan = DateTime.Now.TimeOfDay.Subtract(this.RefreshTime.TimeOfDay);
            if (timeSpan < TimeSpan.Zero) timeSpan = timeSpan.Add(TimeSpan.FromDays(1));

            return (int)timeSpan.TotalSeconds >= 300 && Dashboards.Classes.Globals.Visible;
        }

        /// <summary>
        /// A visibility change runs a non-manual refresh without display, so subclasses may skip it
        /// when the five-minute window has not passed.
        /// </summary>
        protected void VisibilityChanged(object sender, EventArgs e)
        {
            this.RefreshData(false);
        }

        protected void HandlePreviewDoubleClick(object sender, EventArgs e)
        {
            if (this.DoubleClicked != null)
            {
                this.DoubleClicked(this.PreviewControl.Code);
            }
        }

        /// <summary>
        /// The button's flag is used as both displayData and manual.
        /// </summary>
        private void RefreshFromButtonClick(Boolean onClick)
        {
            this.RefreshData(onClick, onClick);
        }
        #endregion
    }
}
