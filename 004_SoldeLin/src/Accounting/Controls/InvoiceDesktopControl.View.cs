using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using Proxies;

namespace SoldeLin.Accounting.Controls
{
    /// <summary>
    /// The accounting panel's previews of the selected record and its statement print.
    /// </summary>
    public partial class InvoiceDesktopControl
    {
        private static void Preview(XtraReport report)
        {
            if (report != null)
            {
                report.ShowPreview();
            }
        }

        private void ViewInvoice()
        {
            Preview(GetInvoiceReport());
        }

        private void ViewReceipt()
        {
            Preview(GetReceiptReport());
        }

        private void ViewCreditMemo()
        {
            Preview(GetCreditMemoReport());
        }

        /// <summary>
        /// A disbursement shares the credits tab, and so the credit report, with the memos.
        /// </summary>
        private void ViewCreditDisbursement()
        {
            Preview(GetCreditMemoReport());
        }

        /// <summary>
        /// Print Statement: the customer's open invoices and balance due.
        /// </summary>
        private void barButtonItem1_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            XtraReport report = GetStatementReport();
            if (report != null)
            {
                report.PrintDialog();
            }
        }
    }
}
