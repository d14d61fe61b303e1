using System.Collections.Generic;
using Entities.Accounting;
using SystemShared;

namespace SoldeLin.Accounting.Reports
{
    /// <summary>
    /// The printed receipt: each payment and the total received; AddSignature adds the line the
    /// receiving user signs.
    /// </summary>
    public class Receipt : LedgerReport
    {
        private string _receivedBy;

        protected override string Title => "Receipt";

        /// <summary>
        /// Signs the receipt as received by the signed-in user.
        /// </summary>
        public void AddSignature()
        {
            _receivedBy = SystemGlobals.User == null ? string.Empty : SystemGlobals.User.DisplayName;
        }

        protected override IEnumerable<string> Body(LedgerTransactionsView view)
        {
            foreach (Payment payment in view.Payments ?? new List<Payment>())
                yield return Amount(string.Format("{0} {1}", payment.PaymentMethod, payment.Reference).Trim(), payment.Amount);
            yield return Amount("Total received", view.ReceiptTotal);
            if (_receivedBy != null)
            {
                yield return string.Empty;
                yield return "Received by: " + _receivedBy + "    ______________________";
            }
        }
    }
}
