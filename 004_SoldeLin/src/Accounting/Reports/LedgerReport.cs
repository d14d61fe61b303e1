/*
 * For each ledger transaction row, emits a heading of title and reference number (marked VOID when
 * voided), display name, date and optional description, followed by the subclass's Body lines and
 * a blank line. Subclasses supply only Title and Body, and Amount gives them the shared money
 * layout.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.XtraReports.UI;
using Entities.Accounting;

namespace SoldeLin.Accounting.Reports
{
    /// <summary>
    /// What the printed ledger forms share: a heading per record, its lines and amounts.
    /// </summary>
    public abstract class LedgerReport : XtraReport
    {
        /// <summary>
        /// Fixed to en-US so amounts print in dollars whatever the machine's culture.
        /// </summary>
        protected static readonly CultureInfo Money = CultureInfo.GetCultureInfo("en-US");

        protected abstract string Title { get; }

        protected override IEnumerable<string> RenderLines()
        {
            foreach (LedgerTransactionsView view in Rows().OfType<LedgerTransactionsView>())
            {
                yield return string.Format("{0} #{1}{2}", Title, view.ReferenceNumber, view.Voided ? "  (VOID)" : string.Empty);
                yield return view.DisplayName;
                yield return "Date: " + view.Date.ToString("MM/dd/yyyy");
                if (!string.IsNullOrEmpty(view.Description))
                    yield return view.Description;
                yield return string.Empty;
                foreach (string line in Body(view))
                    yield return line;
                yield return string.Empty;
            }
        }

        protected abstract IEnumerable<string> Body(LedgerTransactionsView view);

        protected static string Amount(string label, decimal amount)
        {
            // The label is padded to 50 columns and the amount right-aligned in 15, so 1234.5
            // prints as $1,234.50 after six spaces; longer labels push the amount right.
            return string.Format(Money, "{0,-50}{1,15:c}", label, amount);
        }
    }
}
