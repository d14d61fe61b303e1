/*
 * Carries one installment of a policy term with its identifiers. It also holds the effective,
 * billing and due dates, a down-payment flag, the amount and the remaining balance.
 */
using System;

namespace Entities
{
    public class OpenInstallment
    {
        public Guid UID { get; set; }

        public Guid PolicyTermUID { get; set; }

        public Guid CustomerUID { get; set; }

        public DateTime EffectiveDate { get; set; }

        public DateTime BillingDate { get; set; }

        public DateTime DueDate { get; set; }

        public bool IsDownPayment { get; set; }

        public string PolicyNumber { get; set; }

        public decimal Amount { get; set; }

        public decimal Balance { get; set; }
    }
}
