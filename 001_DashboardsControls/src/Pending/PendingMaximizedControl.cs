/*
 * Shows pending transactions in a maximized dashboard grid and lets the user advance them.
 * RefreshData() fetches the list with the current filters and passes it to RefreshData(object),
 * which stores it in PendingTransactions and binds the grid. UpdateControl inserts or replaces one
 * record in that stored list and rebinds it. LoadControls sets up filters only once, applying
 * SetDefaults before the saved defaults. The two Advance menu items ask the data service proxy to
 * clear pending status for all or for the selected transactions, then raise DataUpdated so the
 * owner can refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Dashboards.Controls.Base;
using ReportEntities.Classes;
using Dashboards.Classes;
using SoldeLin.Core.Shared;
using SystemShared;

namespace Dashboards.Controls.Pending
{
    public partial class PendingMaximizedControl : BaseMaximizedControl
    {

        #region Constructor

        public PendingMaximizedControl()
        {
            InitializeComponent();

            // Hands the designer-built grid to the base class as its GridControl.
            GridControl = pendingTransactionGridControl1;

            // The same code string is set by PendingPreviewControl, which pairs the two views of
            // this dashboard.
            Code = "PNDTR";

            advanceBarLargeButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.AdvancePending;

            LinkPersistInfo _advanceLink = null;
            // Scans the toolbar links without regard to case. A link whose caption contains
            // "advance" is remembered, and if several match, the last one wins. Any link whose
            // caption contains "print" gets BeginGroup, so a separator is drawn before it.
            foreach (object _bil in toolBar.LinksPersistInfo)
            {
                BarItem _i = (_bil as LinkPersistInfo).Item;
                if (_i.Caption.ToLower().Contains("advance"))
                {
                    _advanceLink = _bil as LinkPersistInfo;
                }
                else if (_i.Caption.ToLower().Contains("print"))
                {
                    (_bil as LinkPersistInfo).BeginGroup = true;
                }
            }
            // Moves the Advance link to index 0 so it is the first toolbar item. Nothing moves if
            // no caption matched.
            if (_advanceLink != null)
            {
                toolBar.LinksPersistInfo.Remove(_advanceLink);
                toolBar.LinksPersistInfo.Insert(0, _advanceLink);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Local access to Transactions
        /// </summary>
        public List<PendingTransaction> PendingTransactions { get; private set; }

        #endregion

        #region Core Function

        /// <summary>
        /// Called to refresh the data for the current control through the refresh section.
        /// Called on a timer.
        /// </summary>
        public override void RefreshData()
        {
            // Converts the current filter selections into dashboard filters and passes the global
            // InitialRefreshDone flag along with them to the fetch.
            List<PendingTransaction> _transactions = DashboardMethods.GetPendingTransactions(ConvertFiltersToDashboardFilters(), Dashboards.Classes.Globals.InitialRefreshDone);
            RefreshData(_transactions);
        }

        /// <summary>
        /// Refresh the data for the control using the specified data
        /// </summary>
        /// <param name="data">Transaction data for grid</param>
        public override void RefreshData(object data)
        {
            // The base class handles the data first. Because of the "as" cast, data that is not a
            // List<PendingTransaction> leaves PendingTransactions null and binds the grid to null.
            base.RefreshData(data);

            PendingTransactions = data as List<PendingTransaction>; //local access
            pendingTransactionGridControl1.DataSource = PendingTransactions;
        }

        /// <summary>
        /// Adds a new transaction to existing pending transactions
        /// </summary>
        /// <param name="record"></param>
        public override void UpdateControl(object record)
        {
            PendingTransaction _t = record as PendingTransaction;
            if (_t == null)
            {
                return;
            }

            // Works as an upsert. Every row with the same TransactionUID is removed before the new
            // record is appended, so an updated transaction appears once, at the end of the list,
            // and the whole list is then rebound.
            if (PendingTransactions.Any(a => a.TransactionUID == _t.TransactionUID))
            {
                PendingTransactions.RemoveAll(a => a.TransactionUID == _t.TransactionUID);
            }

            PendingTransactions.Add(_t);
            RefreshData(PendingTransactions);
        }

        /// <summary>
        /// Called to load all the controls on the form
        /// </summary>
        public override void LoadControls()
        {
            // Repeated calls return at once after the first completed setup.
            if (IsSetup)
            {
                return; //already setup
            }

            LoadControls(false, true, false, false, false);

            // The user defaults are applied before LoadSavedDefaults runs.
            SetDefaults();
            LoadSavedDefaults();

            IsSetup = true; //mark as setup
        }

        /// <summary>
        /// Sets the defaults to the user defaults
        /// </summary>
        public override void SetDefaults()
        {
            ToggleFilterCsr(true);
            ToggleFilterCustomerLine(false);
            ToggleFilterDay(false);
            ToggleFilterProducer(true);
            SetDefaultDay(0);
            SetDefaultCsr(null);
            SetDefaultAgency(null);
            SetDefaultCarrier(null);
            SetDefaultCustomerLine(null);
            SetDefaultCustomerLine(String.Empty);
            // Picks the producer default. Admins get no producer filter. Other users get their
            // DefaultProducerUID, or, if it is null, their default CSR, which replaces the null
            // CSR set above.
            if (SystemGlobals.User.Profile.HasAdminRights)
            {
                SetDefaultProducer(null);
            }
            else if (SystemGlobals.User.DefaultProducerUID != null)
            {
                SetDefaultProducer(SystemGlobals.User.DefaultProducerUID);
            }
            else
            {
                SetDefaultCsr(SystemGlobals.User.DefaultCSRUID);
            }
        }

        #endregion

        #region Events/Delegates

        /// <summary>
        /// Occurs when a selected transaction is updated
        /// </summary>
        public event EventHandler DataUpdated;

        #region Advance All

        /// <summary>
        /// Advance all pending transactions
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait form is shown only around the proxy call. DataUpdated is raised only when
            // the user answers Yes.
            if (MessageBox.Show("Are you sure you want to Advance all pending transactions?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                UpdateManager.ShowWaitForm("Advancing Transactions");
                Proxies.ProxyManager.ThinDataServiceProxy.RemoveAllPendingStatuses();
                UpdateManager.CloseWaitForm();

                //refresh dashboard pending transactions
                if (DataUpdated != null)
                {
                    DataUpdated(this, new EventArgs());
                }
            }
        }
        
        /// <summary>
        /// Advance only the selected pending transactions
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With nothing selected, the method shows a message and returns before any prompt or
            // event.
            List<PendingTransaction> _transactions = pendingTransactionGridControl1.GetSelectedTransactions();
            if (!_transactions.Any())
            {
                MessageBox.Show("Please select one or more pending transactions to advance.", "None selected", MessageBoxButtons.OK);
                return;
            }

            // Gathers the UIDs to send to the service. The count goes into the prompt; for
            // example, 3 selected rows read "Advance the 3 selected pending transactions?".
            List<Guid> _guids = new List<Guid>();
            foreach (PendingTransaction _t in _transactions)
            {
                _guids.Add(_t.TransactionUID);
            }

            if (MessageBox.Show(String.Format("Are you sure you want to Advance the {0} selected pending transactions?", _guids.Count), "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                UpdateManager.ShowWaitForm("Advancing Transactions");
                Proxies.ProxyManager.ThinDataServiceProxy.RemovePendingStatusesFromList(_guids);
                UpdateManager.CloseWaitForm();
            }

            //refresh dashboard pending transactions
            if (DataUpdated != null)
            {
                DataUpdated(this, new EventArgs());
            }
        }

        #endregion

        #endregion
    }
}
