using System.Collections.Generic;
using Entities.Accounting;

namespace SoldeLin.Accounting.Reports
{
    /// <summary>
    /// The printed credit memo (or credit disbursement) and its amount.
    /// </summary>
    public class CreditMemo : LedgerReport
    {
        protected override string Title => "Credit";

        protected override IEnumerable<string> Body(LedgerTransactionsView view)
        {
            yield return Amount(view.TransactionType == "CRPAY" ? "Credit disbursed" : "Credit", view.Amount);
        }
    }
}
