/*
 * Prints each statement row as a heading with customer name and date, then one line per listed
 * invoice with reference, date, due date and balance, and finally the balance due. It repeats the
 * ledger forms' en-US money and 50/15 column layout without deriving from their base.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.XtraReports.UI;
using Entities.Accounting;

namespace SoldeLin.Accounting.Reports
{
    /// <summary>
    /// The customer's statement: each open invoice with its balance, and the balance due.
    /// </summary>
    public class Statement : XtraReport
    {
        private static readonly CultureInfo Money = CultureInfo.GetCultureInfo("en-US");

        protected override IEnumerable<string> RenderLines()
        {
            foreach (Entities.Statement statement in Rows().OfType<Entities.Statement>())
            {
                yield return "Statement";
                yield return statement.CustomerName;
                yield return "Date: " + statement.StatementDate.ToString("MM/dd/yyyy");
                yield return string.Empty;
                foreach (LedgerTransactionsView invoice in statement.Transactions ?? new List<LedgerTransactionsView>())
                    yield return string.Format(Money, "Invoice #{0,-8} {1:MM/dd/yyyy}  due {2:MM/dd/yyyy}  {3,15:c}", invoice.ReferenceNumber, invoice.Date, invoice.DueDate, invoice.InvoiceBalance);
                yield return string.Format(Money, "{0,-50}{1,15:c}", "Balance due", statement.Balance);
            }
        }
    }
}
