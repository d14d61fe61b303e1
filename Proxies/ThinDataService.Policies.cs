/*
 * Declares the policy-side calls. These cover AL3 downloads and building policies or transactions
 * from them, and reading and saving policies, terms and transactions. They also cover thin
 * customer lookups and status changes, x-dates and quotes. Risks, drivers with their violations
 * and financial responsibilities, and customer vehicle and driver schedules are here too. Several
 * saves take the record typed as object together with the acting user, some also with a logging
 * flag.
 */
using System;
using System.Collections.Generic;
using Entities;
using Entities.Constants;
using Entities.Policies;
using Entities.Quotes;
using Entities.Risks;
using Entities.Risks.Views;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The calls of policies, x-dates, quotes, risks, drivers and the customer schedules.
    /// </summary>
    public partial interface IThinDataService
    {
        AL3Transaction GetAL3Transaction(Guid al3TransactionUID);
        List<AL3Transaction> GetAL3Transactions();
        /// <summary>
        /// Builds a new policy from a downloaded AL3 transaction. The next call instead ties the
        /// transaction to an existing policy given by policyUID.
        /// </summary>
        PolicyTransaction NewPolicyFromAL3Transaction(Guid al3TransactionUID);
        PolicyTransaction NewPolicyTransactionFromAL3Transaction(Guid al3TransactionUID, Guid policyUID);
        PolicyTransaction GetLatestPolicyTransaction(Guid policyUID);
        PolicyTransaction GetPolicyTermTransaction(Guid policyTermUID);
        /// <summary>
        /// Takes the whole transaction and answers with a bool.
        /// </summary>
        bool CheckIfTermOverlaps(PolicyTransaction policyTransaction);
        void SavePolicyTransaction(object policyTransaction, Guid userUID);
        void DeletePolicyTransaction(Guid policyTransactionUID, Guid userUID);
        void DeletePolicyTerm(Guid policyTermUID, Guid userUID);
        /// <summary>
        /// Both identifiers are nullable, so either a transaction or a term can be named.
        /// </summary>
        void RemovePendingStatus(Guid? policyTransactionUID, Guid? policyTermUID);
        /// <summary>
        /// includeTerms chooses whether the policy's terms come back with it.
        /// </summary>
        Policy GetPolicy(Guid policyUID, bool includeTerms);
        PolicyLine GetPolicyLine(Guid policyLineUID);
        PoliciesView GetPolicyView(Guid policyUID, bool includeHidden);
        PolicyTermsView GetPolicyTermView(Guid policyTermUID);
        PolicyTransactionsView GetPolicyTransactionView(Guid policyTransactionUID);
        List<PoliciesView> FindPolicies(string searchText);
        void HidePolicy(Guid policyUID, bool hide);
        void LinkAlert(Guid alertUID, Guid policyUID);
        List<Tag> GetPolicyTags();
        List<LinkedTag> GetLinkedTags(string sectionCode, Guid linkedToUID);
        /// <summary>
        /// A customer read under its own name, taking the same single identifier as GetCustomer.
        /// </summary>
        Customer GetThinCustomer(Guid customerUID);
        List<CustomerSearchView> GetCustomerSearchResults(string searchText, bool includeInactive, string customerType, string customerLine);
        bool CheckIfAnyActivePolicies(Guid customerUID);
        void SetCustomerAsInactive(Guid customerUID);
        void SetCustomerAsProspect(Guid customerUID);

        ExDate NewExDate(Guid customerUID);
        ExDate GetExDate(Guid exDateUID);
        void SaveExDate(object exDate, Guid userUID, bool logActivity);
        /// <summary>
        /// The change is chosen by an ExDateAction value, with an optional activity date.
        /// </summary>
        void UpdateExDate(Guid exDateUID, ExDateAction action, Guid userUID, DateTime? activityDate);
        ExDatesView GetExDateView(Guid exDateUID);

        Quote NewQuote(Guid customerUID);
        Quote GetQuote(Guid quoteUID);
        List<Quote> GetQuotes(Guid customerUID);
        void SaveQuote(Quote quote, Guid userUID, bool logActivity);
        List<QuoteLineTransactionResult> GetQuoteLineTransactionResults(Guid quoteUID);
        /// <summary>
        /// An overload of GetContact that takes a nullable contact identifier and a flag for
        /// including addresses.
        /// </summary>
        Contact GetContact(Guid? contactUID, bool includeAddresses);

        VehicleRisk GetVehicleRisk(Guid riskUID);
        /// <summary>
        /// Saves risks through their policy term rather than as a list.
        /// </summary>
        void SavePolicyTermRisks(PolicyTerm policyTerm);
        void SaveRisk(Risk risk);
        /// <summary>
        /// Points several risks at one address identifier in a single call.
        /// </summary>
        void UpdateRisksLocation(List<Risk> risks, Guid addressUID);
        List<AddressesView> GetAddresses(Guid customerUID);
        List<Item> GetCustomerRiskParents(Guid customerUID);
        List<DriversView> GetDrivers(Guid customerUID);

        DriverViolation NewDriverViolation(Guid driverUID);
        DriverViolation GetDriverViolation(Guid driverViolationUID);
        List<DriverViolation> GetDriverViolations(Guid customerUID);
        void SaveDriverViolation(object driverViolation, Guid userUID, bool logActivity);
        CommercialDriverFinancialResponsibility NewCommercialDriverFinancialResponsibility(Guid driverUID);
        CommercialDriverFinancialResponsibility GetCommercialDriverFinancialResponsibility(Guid responsibilityUID);
        List<CommercialDriverFinancialResponsibility> GetCommercialDriverFinancialResponsibilities(Guid customerUID);
        void SaveCommercialDriverFinancialResponsibility(object responsibility, Guid userUID, bool logActivity);

        List<VehicleSchedule> GetVehicleSchedules(Guid customerUID);
        List<DriverSchedule> GetDriverSchedules(Guid customerUID);
        List<ContactSummaryView> GetContacts(Guid entityUID, bool driversOnly);
        void DeleteVehicle(Guid riskUID);
        /// <summary>
        /// Deleting a driver or a contact takes the acting user, while DeleteVehicle above takes
        /// only the risk identifier.
        /// </summary>
        void DeleteDriver(Guid contactUID, Guid userUID);
        void DeleteContact(Guid contactUID, Guid userUID);
    }
}
