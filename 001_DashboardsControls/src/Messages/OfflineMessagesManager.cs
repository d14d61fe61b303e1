/*
 * Caches the current user's conversation messages, pushes them into the maximized controls and
 * reports the count to the preview control. The constructor wires up the grid's refreshData
 * callback, the preview's visibility and double-click events, and the invoice and receipt update
 * delegates. RefreshData skips its work while a refresh is already running or the preview is
 * hidden. Otherwise it fetches through DashboardMethods and then calls FilterData, which hands the
 * list to the chosen controls.
 */
using CustomControls;
using DevExpress.XtraWaitForm;
using Entities.Constants;
using Entities.Conversation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SystemShared;
using Reports.Shared.Forms;
using SoldeLin.Core.Shared;
using Dashboards.Classes;
using Dashboards.Controls.Base;

namespace Dashboards.Controls.Messages
{
    public class OfflineMessagesManager : BaseDashboardManager
    {
        /// <summary>
        /// Starts empty, which forces the first RefreshData to fetch even when displayData is true;
        /// each fetch replaces the whole list.
        /// </summary>
        public List<OfflineMessage> OfflineMessageList { get; set; }

        public OfflineMessagesManager(OfflineMessagesMaximizedControl maximizedControl, OfflineMessagesPreviewControl previewControl)
        {
            //Declarations
            OfflineMessageList = new List<OfflineMessage>();

            maximizedControl.Grid.refreshData = RefreshData;

            //Declare Events
            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;
            // Delegate.Combine appends UpdateRecord to any handlers already on these delegates
            // instead of replacing them.
            UpdateManager.InvoiceUpdated = (Entities.Constants.UpdateRecordDelegate)System.Delegate.Combine(UpdateManager.InvoiceUpdated, (Entities.Constants.UpdateRecordDelegate)UpdateRecord);
            UpdateManager.ReceiptUpdated = (Entities.Constants.UpdateRecordDelegate)System.Delegate.Combine(UpdateManager.ReceiptUpdated, (Entities.Constants.UpdateRecordDelegate)UpdateRecord);
        }

        /// <summary>
        /// A Guid is queued under "INV" rather than refreshed here, a null value triggers a full
        /// refresh that does not display data, and any other value changes nothing.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            //If the Control isn't visible dont update
            if (!PreviewControl.Visibility)
                return;

            //If we have a Guid we know what to update
            if (value is Guid)
                DashboardMethods.AddRefreshQueueItem("INV", value);
            else if (value == null) //If we dont have a Guid just refresh the entire list
                RefreshData(false, false);
        }

        public void RefreshData()
        {
            // Used as the grid's refreshData callback, so opening a message always forces a manual
            // refresh with a wait form and a fresh fetch.
            RefreshData(true, true);
        }
        
        public override void RefreshData(bool displayData, bool manual = false)
        {
            //If we are already refreshing don't start again
            if (Refreshing)
                return;

            //Dont Refresh if we are not visible
            if (!PreviewControl.Visibility)
                return;

            //Update Bool
            Refreshing = true;

            DisplayData = displayData;

            MaximizedControls.ForEach(c => c.LoadControls());

            // Manual refreshes always go ahead. Otherwise the | operator evaluates
            // IsItWithinTimeFrameForAutoRefresh even when DisplayData is true. For example,
            // displayData=false outside the time frame returns early, with Refreshing reset so
            // later calls are not blocked.
            if (manual)
                UpdateManager.ShowWaitForm("Refreshing Data");
            else if (!(IsItWithinTimeFrameForAutoRefresh() | DisplayData))
            {
                Refreshing = false;
                return;
            }
            
            if (DocumentRefreshing != null)
                DocumentRefreshing(PreviewControl.Code);

            // RefreshData(true, false) with 5 cached messages only filters them again, while
            // RefreshData(false, false) always fetches. Exceptions are logged and swallowed, so
            // Refreshing is still reset afterwards.
            try
            {
                //Get Offline Messages
                if (!DisplayData || manual || (DisplayData && OfflineMessageList.Count <= 0))
                    OfflineMessageList = DashboardMethods.GetConversationMessages(SystemGlobals.User.UID, Dashboards.Classes.Globals.InitialRefreshDone);

                //Filter the Results
                FilterData(null);

                //Update the Last Refreshed Time
                foreach (BaseMaximizedControl controls in MaximizedControls)
                    controls.UpdateTimeText();
            }
            catch (Exception ex)
            {
                //Write to Error File
                SystemMethods.WriteToEventLog(ex);

                //Log Error
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex, "There was an error refreshing the Open Invoice Dashboard.");
            }

            //Update Bool
            Refreshing = false;
            
            if (manual)
                UpdateManager.CloseWaitForm();
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is OfflineMessagesMaximizedControl))
                return;

            OfflineMessagesMaximizedControl previousControl = sender as OfflineMessagesMaximizedControl;

            // A new control is built and loaded, receives the sender's filters, and that new
            // instance, not the sender, is handed to the base pop-out logic.
            OfflineMessagesMaximizedControl maximizedControl = new OfflineMessagesMaximizedControl();
            maximizedControl.LoadControls();

            maximizedControl.CloneFilters(previousControl);
            
            base.PopOutControl(maximizedControl);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            //Decare ReportsToRefresh
            List<BaseMaximizedControl> refreshControls = new List<BaseMaximizedControl>();

            //Add Maximized Controls
            if (senderMaximizedControl != null && senderMaximizedControl is OfflineMessagesMaximizedControl)
            {
                // Only the control that raised the filter is refreshed. A null sender or any other
                // type refreshes all of them, and refreshControls then shares the
                // MaximizedControls list.
                foreach (BaseMaximizedControl control in MaximizedControls)
                    if (control == (senderMaximizedControl as OfflineMessagesMaximizedControl))
                        refreshControls.Add(control);
            }
            else
                refreshControls = MaximizedControls;

            //Refresh Controls
            foreach (BaseMaximizedControl maximizedControl in refreshControls)
            {
                //Create Filtered Message List
                List<OfflineMessage> filteredData = new List<OfflineMessage>();
                // Every message is copied unchanged, so filteredData.Count always equals
                // OfflineMessageList.Count.
                OfflineMessageList.ForEach(o =>
                {
                    filteredData.Add(o as OfflineMessage);
                });

                //If it's the first refresh dont refresh the grid
                if (DisplayData)
                    maximizedControl.RefreshData(filteredData);

                // The preview count is updated even when DisplayData is false and the grid is left
                // alone; DocumentRefreshed fires only for the primary control.
                PreviewControl.UpdateControl(filteredData.Count);

                //Send the Event Out
                if (DocumentRefreshed != null && (maximizedControl == PrimaryMaximizedControl))
                    DocumentRefreshed(PreviewControl.Code, filteredData.Count);
            }
        }
    }
}
