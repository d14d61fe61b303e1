/*
 * Shows receipt rows in a grid whose context menu voids, previews or prints the selected receipt,
 * and whose IGoTo methods open the receipt's customer or a receipt preview. View, print and
 * GoToRecord all re-read the selected row by its UID through GetReceiptReport and build a Receipt
 * report from that single row; if the lookup returns null, nothing is shown or printed. Printing
 * records print dates and an activity entry only after the user confirms the print dialog.
 */
using System;

using DevExpress.XtraReports.UI;
using DevExpress.XtraWaitForm;

using Dashboards.Classes;

using Entities.Accounting;

using SoldeLin.Accounting.Reports;
using SoldeLin.Core.Shared;
using SoldeLin.Entity.Classes;

using Proxies;

using Reports.Shared.Forms;

using SystemShared;

namespace Dashboards.Controls.Receipts
{
    public partial class RecentReceiptGridControl : CustomControls.BaseGridControl, SoldeLin.Core.Shared.IGoTo
    {
        public RecentReceiptGridControl()
        {
            InitializeComponent();
        }

        public LedgerTransactionsView Selected()
        {
            return Selected<LedgerTransactionsView>();
        }

        #region Interface Implementations

        public void GoToEntity()
        {
            UpdateManager.ShowWaitForm("Opening Customer", ShowFormOnTopMode.AboveAll);
            FormManager.DisplayCustomerPopOut(Selected().CustomerUID);
            UpdateManager.CloseWaitForm();
        }

        public void GoToRecord()
        {
            UpdateManager.ShowWaitForm("Opening Receipt", ShowFormOnTopMode.AboveAll);

            // When the receipt lookup yields null, no preview opens, but the wait form is still
            // closed below.
            XtraReport report = GetReceiptReport();

            if (report != null)
            {
                ReportPreview preview = new ReportPreview(false);

                preview.CurrentReport = report;

                preview.ShowPreview();
            }

            UpdateManager.CloseWaitForm();
        }

        #endregion

        #region Local Methods

        private XtraReport GetReceiptReport()
        {
            // The row is fetched again from the data service by UID instead of using the grid row
            // as it stands, so the report reflects the service's data; a null result means no
            // report.
            LedgerTransactionsView receipt = ProxyManager.ThinDataServiceProxy.GetReceiptsView(Selected().UID);

            if (receipt == null) { return null; }

            Receipt report = new Receipt();
            // A one-item list as data source makes the Receipt report render exactly that one
            // receipt.
            report.DataSource = new System.Collections.Generic.List<LedgerTransactionsView> { receipt };
            report.AddSignature();

            return report;
        }

        private void AddPrintActivity()
        {
            LedgerTransactionsView receipt = Selected();

            // The receipt UID fills both trailing ID arguments, and the activity is tagged with
            // the receipt and print codes for the current user.
            ProxyManager.ThinDataServiceProxy.AddActivity(receipt.CustomerUID, SystemGlobals.User.UID, "RECPT", "PRINT", receipt.UID, receipt.UID, null);
        }

        #endregion

        #region Events

        private void voidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a Yes answer voids the receipt; this handler does not refresh the grid
            // afterwards.
            if (System.Windows.Forms.MessageBox.Show("Voiding this receipt will void it permanently. Do you wish to continue?", "Confirm Receipt Void.", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
            {
                ProxyManager.ThinDataServiceProxy.VoidReceipt(Selected().UID, SystemGlobals.User.UID);
            }
        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XtraReport report = GetReceiptReport();

            if (report != null)
            {
                ReportPreview preview = new ReportPreview(false);

                preview.CurrentReport = report;

                preview.ShowPreview();
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XtraReport report = GetReceiptReport();

            if (report != null)
            {
                // Print dates and the activity log are updated only when the dialog returns OK, so
                // cancelling leaves both untouched.
                if (report.PrintDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ProxyManager.ThinDataServiceProxy.UpdatePrintDates(Selected().UID);
                    AddPrintActivity();
                }
            }
        }

        #endregion
    }
}
