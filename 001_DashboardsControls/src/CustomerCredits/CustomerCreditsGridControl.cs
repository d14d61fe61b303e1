/*
 * Shows a grid of CustomerWithCredits rows, sorted by customer display name, with a context menu
 * for edit, delete, void, view and print. GoToEntity opens the selected customer's pop-out behind
 * a wait form. The refreshData hook lets the owning CustomerCreditsManager plug in its own reload,
 * so the grid can request a refresh without referencing the manager.
 */
using CustomControls;
using SoldeLin.Core.Shared;
using SoldeLin.Entity.Classes;
using Reports.Shared.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dashboards.Controls.CustomerCredits
{
    public partial class CustomerCreditsGridControl : BaseGridControl, SoldeLin.Core.Shared.IGoTo
    {
        /// <summary>
        /// Signature of the reload callback: no arguments and no result.
        /// </summary>
        public delegate void RefreshGridData();
        /// <summary>
        /// CustomerCreditsManager assigns its parameterless RefreshData here, which reloads with
        /// both displayData and manual set to true. The field stays null until a manager attaches.
        /// </summary>
        public RefreshGridData refreshData;

        public CustomerCreditsGridControl() : base()
        {
            InitializeComponent();
        }

        #region Operations

        #region Select

        /// <summary>
        /// Delegates to the base class's generic Selected and casts the result to
        /// CustomerWithCredits.
        /// </summary>
        public Entities.CustomerWithCredits Selected()
        {
            return base.Selected<Entities.CustomerWithCredits>();
        }

        #endregion

        #region GoTo

        public void GoToEntity()
        {
            UpdateManager.ShowWaitForm("Opening Customer", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);
            // The row's own UID is passed directly as the customer key, with no nullable
            // unwrapping as in the claims grid.
            FormManager.DisplayCustomerPopOut(Selected().UID);
            UpdateManager.CloseWaitForm();
        }

        public void GoToRecord()
        {

        }

        #endregion

        #region Methods

        private DevExpress.XtraReports.UI.XtraReport GetInvoiceReport()
        {
            return null;
        }

        private void AddPrintActivity()
        {
        }

        #endregion

        #endregion

        #region Events

        #region Misc

        private void gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            Entities.Accounting.LedgerTransactionsView ledgerTransaction = gridControl.MainView.GetRow(e.RowHandle) as Entities.Accounting.LedgerTransactionsView;
        }

        #endregion

        #region Menu Events

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void voidToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a preview window for the report returned by GetInvoiceReport, passing false to
            // the ReportPreview constructor.
            new ReportPreview(false) { CurrentReport = GetInvoiceReport() }.ShowPreview();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private void toolMenuStrip_Opening(object sender, CancelEventArgs e)
        {
        }

        private void bindingSource_CurrentChanged(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
