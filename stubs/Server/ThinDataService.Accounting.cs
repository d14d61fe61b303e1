// Stand-in for the missing server: accounting (invoices, receipts, credits, statements) and commission sheets.
using System;
using System.Collections.Generic;
using System.Linq;
using Entities;
using Entities.Accounting;

namespace Server
{
    public partial class ThinDataService
    {
        /// <summary>
        /// A new ledger record of the type, dated today, numbered after the last one of its type.
        /// </summary>
        private LedgerTransaction NewLedgerTransaction(Guid customerUID, string transactionType) => new LedgerTransaction
        {
            UID = Guid.NewGuid(),
            CustomerUID = customerUID,
            Customer = Db.QueryOne<Customer>("SELECT * FROM Customer WHERE UID = @p0", customerUID),
            TransactionType = transactionType,
            ReferenceNumber = Convert.ToInt32(Db.Scalar("SELECT IFNULL(MAX(ReferenceNumber), 0) + 1 FROM LedgerTransaction WHERE TransactionType = @p0", transactionType)),
            TransactionDate = DateTime.Today
        };

        private void SaveLedgerTransaction(LedgerTransaction transaction)
        {
            Db.Save("LedgerTransaction", transaction);
            Db.Execute("DELETE FROM LedgerEntry WHERE LedgerTransactionUID = @p0", transaction.UID);
            Db.Execute("DELETE FROM Payment WHERE LedgerTransactionUID = @p0", transaction.UID);
            foreach (LedgerEntry entry in transaction.LineItems)
            {
                entry.LedgerTransactionUID = transaction.UID;
                Db.Save("LedgerEntry", entry);
            }
            foreach (Payment payment in transaction.Payments)
            {
                payment.LedgerTransactionUID = transaction.UID;
                Db.Save("Payment", payment);
            }
        }

        public LedgerTransaction NewInvoice(Guid customerUID)
        {
            LedgerTransaction invoice = NewLedgerTransaction(customerUID, "INV");
            invoice.DueDate = DateTime.Today.AddDays(30);
            return invoice;
        }

        public LedgerTransaction GetInvoice(Guid invoiceUID)
        {
            LedgerTransaction invoice = Db.QueryOne<LedgerTransaction>("SELECT * FROM LedgerTransaction WHERE UID = @p0", invoiceUID);
            if (invoice != null)
            {
                invoice.Customer = Db.QueryOne<Customer>("SELECT * FROM Customer WHERE UID = @p0", invoice.CustomerUID);
                invoice.LineItems = Db.Query<LedgerEntry>("SELECT * FROM LedgerEntry WHERE LedgerTransactionUID = @p0", invoiceUID);
                invoice.Payments = Db.Query<Payment>("SELECT * FROM Payment WHERE LedgerTransactionUID = @p0", invoiceUID);
            }
            return invoice;
        }

        public void SaveInvoice(object invoice, Guid userUID, bool logActivity) => SaveLedgerTransaction((LedgerTransaction)invoice);

        /// <summary>
        /// Only an invoice that nothing was paid or credited against is deleted, with its lines.
        /// </summary>
        public void DeleteInvoice(Guid invoiceUID, Guid userUID)
        {
            if (Db.Execute("DELETE FROM LedgerTransaction WHERE UID = @p0 AND TransactionType = 'INV' AND UID IN (SELECT UID FROM LedgerTransactionsView WHERE HasAppliedPayment = 0 AND HasAppliedCredit = 0)", invoiceUID) > 0)
                Db.Execute("DELETE FROM LedgerEntry WHERE LedgerTransactionUID = @p0", invoiceUID);
        }

        public void VoidInvoice(Guid invoiceUID, Guid userUID) => Db.Execute("UPDATE LedgerTransaction SET Voided = 1 WHERE UID = @p0 AND TransactionType = 'INV'", invoiceUID);

        public List<OpenInstallment> GetOpenInstallments(Guid customerUID) =>
            Db.Query<OpenInstallment>("SELECT * FROM OpenInstallment WHERE CustomerUID = @p0 AND Balance > 0 ORDER BY DueDate", customerUID);

        public LedgerTransaction NewReceipt(Guid customerUID) => NewLedgerTransaction(customerUID, "RECPT");

        public void SaveReceipt(object receipt, Guid userUID, bool logActivity) => SaveLedgerTransaction((LedgerTransaction)receipt);

        public void VoidReceipt(Guid receiptUID, Guid userUID) => Db.Execute("UPDATE LedgerTransaction SET Voided = 1 WHERE UID = @p0 AND TransactionType = 'RECPT'", receiptUID);

        public LedgerTransaction NewCreditMemo(Guid customerUID) => NewLedgerTransaction(customerUID, "CRMEM");

        public void SaveCreditMemo(object creditMemo, Guid userUID, bool logActivity) => SaveLedgerTransaction((LedgerTransaction)creditMemo);

        public LedgerTransaction NewCreditDisbursement(Guid customerUID) => NewLedgerTransaction(customerUID, "CRPAY");

        public void SaveCreditDisbursement(object creditDisbursement, Guid userUID, bool logActivity) => SaveLedgerTransaction((LedgerTransaction)creditDisbursement);

        public void VoidCredit(Guid creditUID, Guid userUID, string creditType) =>
            Db.Execute("UPDATE LedgerTransaction SET Voided = 1 WHERE UID = @p0 AND TransactionType = @p1", creditUID, creditType);

        public List<LedgerTransactionsView> GetInvoices(Guid customerUID) =>
            Db.Query<LedgerTransactionsView>("SELECT * FROM LedgerTransactionsView WHERE CustomerUID = @p0 AND TransactionType = 'INV' ORDER BY Date DESC", customerUID);

        public List<LedgerTransactionsView> GetReceipts(Guid customerUID) =>
            Db.Query<LedgerTransactionsView>("SELECT * FROM LedgerTransactionsView WHERE CustomerUID = @p0 AND TransactionType = 'RECPT' ORDER BY Date DESC", customerUID);

        public List<LedgerTransactionsView> GetCreditTransactions(Guid customerUID) =>
            Db.Query<LedgerTransactionsView>("SELECT * FROM LedgerTransactionsView WHERE CustomerUID = @p0 AND TransactionType IN ('CRMEM', 'CRPAY') ORDER BY Date DESC", customerUID);

        /// <summary>
        /// One ledger record (of any type) as printed: with its line items and payments.
        /// </summary>
        public LedgerTransactionsView GetInvoiceView(Guid ledgerTransactionUID)
        {
            LedgerTransactionsView view = Db.QueryOne<LedgerTransactionsView>("SELECT * FROM LedgerTransactionsView WHERE UID = @p0", ledgerTransactionUID);
            if (view != null)
            {
                view.LineItems = Db.Query<LedgerEntry>("SELECT * FROM LedgerEntry WHERE LedgerTransactionUID = @p0", ledgerTransactionUID);
                view.Payments = Db.Query<Payment>("SELECT * FROM Payment WHERE LedgerTransactionUID = @p0", ledgerTransactionUID);
            }
            return view;
        }

        public LedgerTransactionsView GetReceiptsView(Guid receiptUID)
        {
            LedgerTransactionsView view = GetInvoiceView(receiptUID);
            return view != null && view.TransactionType == "RECPT" ? view : null;
        }

        /// <summary>
        /// The customer's invoices still open (not voided, a balance left) and what they leave due.
        /// </summary>
        public Statement GetStatement(Guid customerUID)
        {
            Customer customer = Db.QueryOne<Customer>("SELECT * FROM Customer WHERE UID = @p0", customerUID);
            if (customer == null)
                return null;
            List<LedgerTransactionsView> open = Db.Query<LedgerTransactionsView>(
                "SELECT * FROM LedgerTransactionsView WHERE CustomerUID = @p0 AND TransactionType = 'INV' AND Voided = 0 AND InvoiceBalance > 0 ORDER BY Date", customerUID);
            return new Statement { CustomerUID = customerUID, CustomerName = customer.DisplayName, StatementDate = DateTime.Today, Balance = open.Sum(i => i.InvoiceBalance), Transactions = open };
        }

        public void UpdatePrintDates(Guid ledgerTransactionUID) => Db.Execute("UPDATE LedgerTransaction SET LastPrintDate = GETDATE() WHERE UID = @p0", ledgerTransactionUID);

        public CommissionTransaction GetCommissionTransaction(Guid commissionTransactionUID)
        {
            CommissionTransaction transaction = Db.QueryOne<CommissionTransaction>("SELECT * FROM CommissionTransaction WHERE UID = @p0", commissionTransactionUID);
            if (transaction != null)
                Db.Query<CommissionEntry>("SELECT * FROM CommissionEntry WHERE CommissionTransactionUID = @p0 ORDER BY SequenceNumber", commissionTransactionUID).ForEach(transaction.AddCommissionEntry);
            return transaction;
        }

        /// <summary>
        /// Writes the sheet and replaces its entries with the ones it holds now.
        /// </summary>
        public void SaveCommissionTransaction(object commissionTransaction, Guid userUID)
        {
            CommissionTransaction transaction = (CommissionTransaction)commissionTransaction;
            Db.Save("CommissionTransaction", transaction);
            Db.Execute("UPDATE CommissionTransaction SET SavedByUID = @p1 WHERE UID = @p0", transaction.UID, userUID);
            Db.Execute("DELETE FROM CommissionEntry WHERE CommissionTransactionUID = @p0", transaction.UID);
            foreach (CommissionEntry entry in transaction.CommissionEntries)
            {
                entry.CommissionTransactionUID = transaction.UID;
                Db.Save("CommissionEntry", entry);
            }
        }

        public CommissionTransactionsView GetCommissionTransactionsView(Guid commissionTransactionUID)
        {
            CommissionTransactionsView view = Db.QueryOne<CommissionTransactionsView>("SELECT * FROM CommissionTransactionsView WHERE UID = @p0", commissionTransactionUID);
            if (view != null)
                view.CommissionEntries = Db.Query<CommissionEntriesView>("SELECT * FROM CommissionEntriesView WHERE CommissionTransactionUID = @p0 ORDER BY SequenceNumber", commissionTransactionUID);
            return view;
        }

        public CommissionMapping GetCommissionMapping(Guid commissionMappingUID) => Db.QueryOne<CommissionMapping>("SELECT * FROM CommissionMapping WHERE UID = @p0", commissionMappingUID);

        public List<CommissionTransactionsView> GetCommissionTransactionsViews() => Db.Query<CommissionTransactionsView>("SELECT * FROM CommissionTransactionsView ORDER BY TransactionDate DESC");

        public List<CommissionMapping> GetCommissionMappings() => Db.Query<CommissionMapping>("SELECT * FROM CommissionMapping");

        public Carrier GetCarrier(Guid carrierUID) => Db.QueryOne<Carrier>("SELECT * FROM Carrier WHERE UID = @p0", carrierUID);

        /// <summary>
        /// Guid.Empty when no carrier has the address.
        /// </summary>
        public Guid GetCarrierUIDByMachineAddress(string machineAddress)
        {
            object uid = Db.Scalar("SELECT UID FROM Carrier WHERE MachineAddress = @p0", machineAddress);
            return uid == null ? Guid.Empty : Guid.Parse(uid.ToString());
        }

        /// <summary>
        /// The policy's term in force on the date (the latest one to start by then); null when none.
        /// </summary>
        public PolicyTermsView GetPolicyTermsViewByDate(Guid policyUID, DateTime date)
        {
            object uid = Db.Scalar("SELECT UID FROM PolicyTerm WHERE PolicyUID = @p0 AND EffectiveDate <= @p1 AND ExpirationDate > @p1 ORDER BY EffectiveDate DESC LIMIT 1", policyUID, date);
            return uid == null ? null : GetPolicyTermView(Guid.Parse(uid.ToString()));
        }
    }
}
