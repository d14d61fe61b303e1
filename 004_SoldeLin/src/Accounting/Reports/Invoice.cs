using System.Collections.Generic;
using Entities.Accounting;

namespace SoldeLin.Accounting.Reports
{
    /// <summary>
    /// The printed invoice: its line items, total, what was paid or credited, and the balance due.
    /// </summary>
    public class Invoice : LedgerReport
    {
        protected override string Title => "Invoice";

        protected override IEnumerable<string> Body(LedgerTransactionsView view)
        {
            if (view.DueDate.HasValue)
                yield return "Due: " + view.DueDate.Value.ToString("MM/dd/yyyy");
            foreach (LedgerEntry entry in view.LineItems ?? new List<LedgerEntry>())
                yield return Amount(entry.Description ?? entry.EntryType, entry.Amount);
            yield return Amount("Total", view.InvoiceTotal);
            yield return Amount("Paid and credited", view.InvoiceTotal - view.InvoiceBalance);
            yield return Amount("Balance due", view.InvoiceBalance);
        }
    }
}
