/*
 * Flat serializable row for listing one ledger transaction, with its customer and display names,
 * type, reference number, dates, stored totals and balance, status flags, and optional line items
 * and payments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// A row of the ledger view: a ledger transaction with its customer, totals and what was applied
    /// to it; the printed forms also get its lines and payments.
    /// </summary>
    [DataContract(IsReference = true)]
    public class LedgerTransactionsView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string EntityDisplayName { get; set; }

        [DataMember]
        public string AccountDisplayName { get; set; }

        [DataMember]
        public string TransactionType { get; set; }

        [DataMember]
        public int ReferenceNumber { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public DateTime? DueDate { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Stored values; nothing in this class derives InvoiceBalance from InvoiceTotal or from
        /// the payments, so they agree only as far as whoever fills the row makes them agree.
        /// </summary>
        [DataMember]
        public decimal InvoiceTotal { get; set; }

        [DataMember]
        public decimal InvoiceBalance { get; set; }

        [DataMember]
        public decimal ReceiptTotal { get; set; }

        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public bool Voided { get; set; }

        [DataMember]
        public bool PaidInFull { get; set; }

        [DataMember]
        public bool HasAppliedPayment { get; set; }

        [DataMember]
        public bool HasAppliedCredit { get; set; }

        [DataMember]
        public bool IsDirectBill { get; set; }

        [DataMember]
        public string LastPrintStamp { get; set; }

        /// <summary>
        /// Unlike on LedgerTransaction, these lists have no initializer and stay null unless
        /// filled, as they are for the printed forms.
        /// </summary>
        [DataMember]
        public List<LedgerEntry> LineItems { get; set; }

        [DataMember]
        public List<Payment> Payments { get; set; }

        /// <summary>
        /// Nullable, so a row may carry no agency.
        /// </summary>
        [DataMember]
        public Guid? AgencyUID { get; set; }
    }
}
