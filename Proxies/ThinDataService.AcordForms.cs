/*
 * Declares the reads that ACORD form screens draw on. These are the edition and template lists, a
 * customer's saved forms and their holders, and single records used to fill a form in. A policy
 * transaction for autofill can be reached by its own identifier, its policy's or its policy
 * term's. GetEFormResponse is the one call here that returns plain text.
 */
using System;
using System.Collections.Generic;
using Entities;
using Entities.Classes;
using Entities.Risks.Views;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The calls of ACORD forms: editions, templates, holders, the links' policies and the data
    /// the forms are filled from.
    /// </summary>
    public partial interface IThinDataService
    {
        /// <summary>
        /// An edition is picked by three keys together: form name, edition date and state.
        /// </summary>
        AcordEdition GetAcordEdition(string name, DateTime edition, string state);
        List<AcordEdition> GetAcordEditions();
        List<AcordForm> GetAcordTemplates();
        List<AcordForm> GetAcordForms(Guid customerUID);
        List<Holder> GetHolders(Guid acordFormUID);
        List<PoliciesView> GetPoliciesView(Guid customerUID);
        List<VehicleSchedule> GetVehicles(Guid policyUID);
        PolicyTerm GetPolicyTerm(Guid policyTermUID);
        EntitySummaryView GetEntityForAcordFilling(Guid customerUID);
        AgenciesView GetAgencyForAutofill(Guid agencyUID);
        /// <summary>
        /// Agency codes are keyed by the pair of agency and carrier.
        /// </summary>
        AgencyCode GetAgencyCodeForAutofill(Guid agencyUID, Guid carrierUID);
        CSR GetCSR(Guid csrUID);
        Address GetAddress(Guid addressUID);
        PolicyTransactionsView GetPolicyTransactionForAutofill(Guid policyTransactionUID);
        PolicyTransactionsView GetPolicyTransactionForAutofillByPolicyUID(Guid policyUID);
        PolicyTransactionsView GetPolicyTransactionForAutofillByPolicyTermUID(Guid policyTermUID);
        AL3Transaction GetAL3TransactionByPolicyTransaction(Guid policyTransactionUID);
        List<AL3Element> GetAL3Elements(string groupCode);
        /// <summary>
        /// Takes the policy and form identity along with a license and agency name, and returns the
        /// response as a string.
        /// </summary>
        string GetEFormResponse(Guid policyUID, string formNumber, string formType, string license, string agencyName);
    }
}
