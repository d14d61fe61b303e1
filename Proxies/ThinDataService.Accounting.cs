/*
 * Declares the accounting calls as New, Get, Save and Void members for each ledger document, plus
 * customer list views, statements and commission lookups. Each New call takes only a customer
 * identifier and returns a LedgerTransaction. The matching Save takes the record back typed as
 * object, together with the acting user and whether to log an activity.
 */
using System;
using System.Collections.Generic;
using Entities;
using Entities.Accounting;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The calls of accounting: invoices, receipts, credits, statements and commission sheets.
    /// </summary>
    public partial interface IThinDataService
    {
        LedgerTransaction NewInvoice(Guid customerUID);
        LedgerTransaction GetInvoice(Guid invoiceUID);
        /// <summary>
        /// Takes the invoice typed as object, so the compiler accepts any value here. It also takes
        /// the acting user and whether to record an activity for the save.
        /// </summary>
        void SaveInvoice(object invoice, Guid userUID, bool logActivity);
        void DeleteInvoice(Guid invoiceUID, Guid userUID);
        void VoidInvoice(Guid invoiceUID, Guid userUID);
        List<OpenInstallment> GetOpenInstallments(Guid customerUID);
        LedgerTransaction NewReceipt(Guid customerUID);
        void SaveReceipt(object receipt, Guid userUID, bool logActivity);
        void VoidReceipt(Guid receiptUID, Guid userUID);
        LedgerTransaction NewCreditMemo(Guid customerUID);
        void SaveCreditMemo(object creditMemo, Guid userUID, bool logActivity);
        LedgerTransaction NewCreditDisbursement(Guid customerUID);
        void SaveCreditDisbursement(object creditDisbursement, Guid userUID, bool logActivity);
        /// <summary>
        /// One void call serves several credit kinds, told apart by the creditType string rather
        /// than by separate methods.
        /// </summary>
        void VoidCredit(Guid creditUID, Guid userUID, string creditType);
        List<LedgerTransactionsView> GetInvoices(Guid customerUID);
        List<LedgerTransactionsView> GetReceipts(Guid customerUID);
        List<LedgerTransactionsView> GetCreditTransactions(Guid customerUID);
        LedgerTransactionsView GetInvoiceView(Guid ledgerTransactionUID);
        LedgerTransactionsView GetReceiptsView(Guid receiptUID);
        Statement GetStatement(Guid customerUID);
        void UpdatePrintDates(Guid ledgerTransactionUID);

        CommissionTransaction GetCommissionTransaction(Guid commissionTransactionUID);
        void SaveCommissionTransaction(object commissionTransaction, Guid userUID);
        CommissionTransactionsView GetCommissionTransactionsView(Guid commissionTransactionUID);
        CommissionMapping GetCommissionMapping(Guid commissionMappingUID);
        List<CommissionTransactionsView> GetCommissionTransactionsViews();
        List<CommissionMapping> GetCommissionMappings();
        Carrier GetCarrier(Guid carrierUID);
        /// <summary>
        /// Resolves a carrier identifier from a machine address string, returned as a plain Guid
        /// rather than a nullable one.
        /// </summary>
        Guid GetCarrierUIDByMachineAddress(string machineAddress);
        /// <summary>
        /// Finds a policy term view by its policy and a date rather than by the term's own
        /// identifier.
        /// </summary>
        PolicyTermsView GetPolicyTermsViewByDate(Guid policyUID, DateTime date);
    }
}
