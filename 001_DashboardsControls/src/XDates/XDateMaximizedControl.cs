/*
 * Shows ExDatesView records in a grid and offers commands to create, edit, quote, renew, complete
 * or cancel the selected record from both a context menu and a toolbar. RefreshData loads rows for
 * the current filters and binds them, while UpdateControl merges one changed record into XDates by
 * UID and rebinds the same list. LoadControls runs its setup once: it resets the two filters,
 * fills the status choices, applies SetDefaults and then LoadSavedDefaults, so saved values
 * override defaults. The status and active filter editors push their values through UpdateFilter
 * and raise FilterUpdated. After any edit action, RefreshAfterEdit reloads the affected record and
 * passes it to ObjectRefreshed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Constants;
using CustomControls;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Repository;
using Entities.Constants;
using Entities.Policies;
using SoldeLin.Policies.Classes;
using SoldeLin.Policies.Controls;
using IMSGlyphs;
using Proxies;
using SystemShared;
using Common;

namespace Dashboards.Controls.XDates
{
    public partial class XDateMaximizedControl : BaseMaximizedControl
    {
        #region Constructors
        /// <summary>
        /// Set at the end of LoadControls; later calls return early, so the status items are not
        /// added to the checked combo box a second time.
        /// </summary>
        private bool _isSetup;

        public XDateMaximizedControl()
        {
            InitializeComponent();
            // Hands this grid to the base class through GridControl.
            GridControl = exDateGridControl1;
            Code = "XDATE";
            exDateGridControl1.ShowCustomerColumn();
            exDateGridControl1.DisableSaveLayout = false;

            // set glyphs from manager
            newTransactionSubItem.ImageOptions.Image = GlyphManager.New;
            editButtonItem.ImageOptions.Image = GlyphManager.Edit;

            // move new to top of list if needed
            LinkPersistInfo newTransactionToolBarItem = null;
            LinkPersistInfo editBarItem = null;

            // Sorts the toolbar links by lower-cased caption: "trans" is checked first, so a
            // caption containing both "trans" and "edit" counts as the transaction link; any
            // "print" link gets BeginGroup, which draws a separator before it.
            foreach (object info in toolBar.LinksPersistInfo)
            {
                var item = (info as LinkPersistInfo).Item;

                if (item.Caption.ToLower().Contains("trans"))
                {
                    newTransactionToolBarItem = info as LinkPersistInfo;
                }
                else if (item.Caption.ToLower().Contains("edit"))
                {
                    editBarItem = info as LinkPersistInfo;
                }
                else if (item.Caption.ToLower().Contains("print"))
                {
                    (info as LinkPersistInfo).BeginGroup = true;
                }
            }

            // Removing and reinserting at index 0 moves the transaction link to the front; Edit
            // then goes to index 1, giving New Transaction, Edit, then the remaining links in
            // their existing order.
            if (newTransactionToolBarItem != null)
            {
                toolBar.LinksPersistInfo.Remove(newTransactionToolBarItem);
                toolBar.LinksPersistInfo.Insert(0, newTransactionToolBarItem);
            }


            if (editBarItem != null)
            {
                toolBar.LinksPersistInfo.Remove(editBarItem);
                toolBar.LinksPersistInfo.Insert(1, editBarItem);
            }
        }
        #endregion

        #region Methods

        public override void RefreshData()
        {
            // Fetches rows for the filters as they currently stand; the result goes through the
            // overload below so both paths bind the grid the same way.
            var exDateList = DashboardMethods.GetExDateViews(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone);
            RefreshData(exDateList);


        }


        public override void RefreshData(object data)
        {
            base.RefreshData(data);

            // XDates and the grid share one list instance; if data is not a List<ExDatesView>,
            // both become null. ResetBindings makes the grid re-read the list even when the same
            // instance is reassigned, as UpdateControl does.
            exDateGridControl1.DataSource = XDates = data as List<ExDatesView>;
            exDateGridControl1.ResetBindings();

            // Processes pending window messages so the rebound grid can repaint before the call
            // returns.
            Application.DoEvents();
        }

        public override void UpdateControl(object record)
        {


            // Null or any other record type is ignored. XDates must already hold a list from an
            // earlier RefreshData, or the lookup below fails.
            var xdate = record as ExDatesView;

            if (xdate == null)
            {
                return;
            }

            // Replaces by UID rather than in place, so the updated record moves to the end: with
            // [A, B, C] and a new B', the list becomes [A, C, B'].
            if (XDates.Any(a => a.UID == xdate.UID))
            {
                XDates.RemoveAll(a => a.UID == xdate.UID);
            }

            XDates.Add(xdate);

            RefreshData(XDates);
        }
        #endregion

        #region Control Methods
        public override void LoadControls()
        {
            if (_isSetup)
            {
                return;
            }

            // Both custom filters start cleared before defaults and saved values are applied.
            UpdateFilter("ExDateStatus", null);
            UpdateFilter("ExDateActive", null);

            // Each item pairs the stored status code with the text shown in the drop-down; the
            // code is what reaches the ExDateStatus filter.
            statusRepositoryItemCheckedComboBoxEdit.Items.Add("XLC", "Cancelled");
            statusRepositoryItemCheckedComboBoxEdit.Items.Add("COMPL", "Completed");
            statusRepositoryItemCheckedComboBoxEdit.Items.Add("QUOTD", "Quoted");
            statusRepositoryItemCheckedComboBoxEdit.Items.Add("RWL", "Renewal");

            LoadControls(false, true, true, true, false);
            // Order matters: SetDefaults fills baseline values, then LoadSavedDefaults overwrites
            // whichever filters were saved.
            SetDefaults();
            LoadSavedDefaults();

            _isSetup = true;
        }


        public override void SetDefaults()
        {
            SetDefaultDay(15);
            ToggleFilterCsr(true);
            ToggleFilterAgency(false);
            ToggleFilterCarrier(true);
            ToggleFilterCustomerLine(false);
            ToggleFilterLob(true);
            ToggleFilterProducer(true);

            // Admins start with no producer preset; other users are pinned to their own default
            // producer, and the producer and CSR filters are toggled off for them.
            if (SystemGlobals.User.Profile.HasAdminRights)
            {
                SetDefaultProducer(null);
            }
            else
            {
                SetDefaultProducer(SystemGlobals.User.DefaultProducerUID);
                ToggleFilterProducer(false);
                ToggleFilterCsr(false);
            }

            // "Yes" is the choice that activeFilterBarEditItem_EditValueChanged maps to an
            // ExDateActive value of 1.
            activeFilterBarEditItem.EditValue = "Yes";
        }

        public override void LoadSavedDefaults()
        {
            base.LoadSavedDefaults();
            // Saved ExDateActive values must be boxed ints because of the unboxing cast: 1 shows
            // "Yes", 0 shows "No", and anything else, such as -1, leaves the editor at "".
            foreach (DashboardFilter f in SavedFilters)
            {
                if (f.FilterName == "ExDateStatus")
                {
                    exDateStatusBarEditItem.EditValue = f.FilterValue;
                }
                else if (f.FilterName == "ExDateActive")
                {
                    activeFilterBarEditItem.EditValue = "";

                    if ((int)f.FilterValue == 1)
                    {
                        activeFilterBarEditItem.EditValue = "Yes";
                    }
                    else if ((int)f.FilterValue == 0)
                    {
                        activeFilterBarEditItem.EditValue = "No";
                    }
                }
            }

        }

        public override void ClearFilters()
        {
            base.ClearFilters();

            // An empty active value maps to -1 in the change handler.
            exDateStatusBarEditItem.EditValue = "";
            activeFilterBarEditItem.EditValue = "";
        }
        #endregion

        #region Events

        #region Private Methods
        /// <summary>
        /// Refreshes the edited Expiration date
        /// </summary>
        /// <param name="value"></param>
        private void RefreshAfterEdit(object value = null)
        {
            // Accepts either an ExDate or a Guid; null or any other value does nothing. Both
            // branches reload the view by UID and pass it to ObjectRefreshed so the grid picks up
            // the change.
            if (value is ExDate)
            {
                var date = ProxyManager.ThinDataServiceProxy.GetExDateView((value as ExDate).UID);
                ObjectRefreshed(date);
                return;
            }

            if (value is Guid)
            {
                // The Guid is turned back into a Guid by parsing its string form.
                var date = ProxyManager.ThinDataServiceProxy.GetExDateView(Guid.Parse(value.ToString()));
                ObjectRefreshed(date);
                return;
            }

        }

        private void New()
        {
            // Guid.Empty is passed as the identifier, and RefreshAfterEdit is the callback the
            // form manager is given for when the new record is done.
            FormManager.NewExDate(Guid.Empty, RefreshAfterEdit);
        }

        private void Edit()
        {
            // Uses the selected row's UID, so a row must be selected when this runs.
            FormManager.EditExDate(exDateGridControl1.Selected().UID, RefreshAfterEdit);
        }
        #endregion


        /// <summary>
        /// Each EnabledChanged handler copies a context-menu item's enabled state onto its toolbar
        /// counterpart, so code that changes only the menu item also changes the toolbar.
        /// </summary>
        private void completeToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            completeBarItem.Enabled = completeToolStripMenuItem.Enabled;
        }

        private void cancelStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            cancelBarItem.Enabled = cancelStripMenuItem.Enabled;
        }

        private void renewStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            renewBarItem.Enabled = renewStripMenuItem.Enabled;
        }

        private void quoteToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            quoteBarItem.Enabled = quoteToolStripMenuItem.Enabled;
        }

        private void newToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            newBarItem.Enabled = newToolStripMenuItem.Enabled;
        }

        private void editToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            editButtonItem.Enabled = editToolStripMenuItem.Enabled;
        }

        private void newTransactionToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            newTransactionSubItem.Enabled = newToolStripMenuItem.Enabled;
        }

        /// <summary>
        /// Visibility is mapped two ways only: Visible true gives Always, false gives Never.
        /// </summary>
        private void newTransactionToolStripMenuItem_VisibleChanged(object sender, EventArgs e)
        {
            newTransactionSubItem.Visibility = newTransactionToolStripMenuItem.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void editToolStripMenuItem_VisibleChanged(object sender, EventArgs e)
        {
            editButtonItem.Visibility = editToolStripMenuItem.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            New();
        }

        private void quoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Quote and Complete pass an extra Guid.Empty argument; Renew and Cancel use the
            // shorter overload.
            ExDateEditPresenter.UpdateExDate(ExDateAction.Quote, exDateGridControl1.Selected().UID, RefreshAfterEdit, Guid.Empty);
        }

        private void renewStripMenuItem_Click(object sender, EventArgs e)
        {
            ExDateEditPresenter.UpdateExDate(ExDateAction.Renew, exDateGridControl1.Selected().UID, RefreshAfterEdit);
        }

        private void completeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExDateEditPresenter.UpdateExDate(ExDateAction.Complete, exDateGridControl1.Selected().UID, RefreshAfterEdit, Guid.Empty);
        }

        private void cancelStripMenuItem_Click(object sender, EventArgs e)
        {
            ExDateEditPresenter.UpdateExDate(ExDateAction.Cancel, exDateGridControl1.Selected().UID, RefreshAfterEdit);
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Edit();
        }


        /// <summary>
        /// The toolbar item handlers run the same actions as the matching context-menu Click
        /// handlers.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            New();
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            Edit();
        }

        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExDateEditPresenter.UpdateExDate(ExDateAction.Renew, exDateGridControl1.Selected().UID, RefreshAfterEdit);
        }

        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExDateEditPresenter.UpdateExDate(ExDateAction.Complete, exDateGridControl1.Selected().UID, RefreshAfterEdit, Guid.Empty);
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExDateEditPresenter.UpdateExDate(ExDateAction.Cancel, exDateGridControl1.Selected().UID, RefreshAfterEdit);
        }


        private void exDateStatusBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            // Stores the checked combo's raw edit value as the status filter, then notifies any
            // FilterUpdated subscriber.
            UpdateFilter("ExDateStatus", exDateStatusBarEditItem.EditValue);

            if (FilterUpdated != null)
            {
                FilterUpdated(this);
            }
        }

        private void activeFilterBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            // Maps the text choice to a number: "Yes" gives 1, "No" gives 0, and "" or any other
            // text stays -1.
            var active = -1;

            if (activeFilterBarEditItem.EditValue.ToString() == "Yes")
            {
                active = 1;
            }
            else if (activeFilterBarEditItem.EditValue.ToString() == "No")
            {
                active = 0;
            }

            UpdateFilter("ExDateActive", active);

            if (FilterUpdated != null)
            {
                FilterUpdated(this);
            }
        }
        #endregion

        /// <summary>
        /// Overload taking ItemClickEventArgs, wired to quoteBarItem, so the toolbar Quote button
        /// and the context-menu Quote item both run the same action.
        /// </summary>
        private void quoteToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            ExDateEditPresenter.UpdateExDate(ExDateAction.Quote, exDateGridControl1.Selected().UID, RefreshAfterEdit, Guid.Empty);
        }

        private void exDateGridControl1_DataSourceEmpty(object sender, EventArgs e)
        {

        }

        private void exDateGridControl1_DataSourceAssigned(object sender, EventArgs e)
        {
            // With no rows, every row action and Edit are hidden; newBarItem is not touched here,
            // so creating a new record stays available.
            if (exDateGridControl1.IsEmpty())
            {
                quoteBarItem.Visibility = BarItemVisibility.Never;
                renewBarItem.Visibility = BarItemVisibility.Never;
                completeBarItem.Visibility = BarItemVisibility.Never;
                cancelBarItem.Visibility = BarItemVisibility.Never;
                editButtonItem.Visibility = BarItemVisibility.Never;
            }
            else
            {
                quoteBarItem.Visibility = BarItemVisibility.Always;
                renewBarItem.Visibility = BarItemVisibility.Always;
                completeBarItem.Visibility = BarItemVisibility.Always;
                cancelBarItem.Visibility = BarItemVisibility.Always;
                editButtonItem.Visibility = BarItemVisibility.Always;
            }
        }
    }
}
