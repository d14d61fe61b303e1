/*
 * Shared commission helpers in a partial static class. The Erie entry points wrap each CSV path in
 * an ErieCommissionSheet and process the files in order. MatchCommissionEntry links one entry to a
 * policy and, where it can, to a policy term. Erie entries use the Erie lookup and all others use
 * the general one. Once a policy is found, the term is loaded for the entry's effective or
 * transaction date and the entry's producers are refreshed from it.
 */
using CommissionMapping.Classes;
using Entities;
using Entities.Accounting;
using SoldeLin.Core.Shared;
using Proxies;
using System;

namespace SoldeLin.Accounting.Classes
{
    public static partial class Methods
    {
        public static void ProcessErieCommissionSheets(string[] filePaths)
        {
            // Files run one after another. An exception in one stops the rest, since
            // ProcessWorksheet rethrows.
            foreach (var filePath in filePaths)
            {
                ProcessErieCommissionSheet(filePath);
            }
        }

        public static void ProcessErieCommissionSheet(string filePath)
        {
            ErieCommissionSheet ecs = new ErieCommissionSheet(filePath);
            ecs.ProcessWorksheet();
        }

        /// <summary>
        /// An extension method, so it can also be called as entry.MatchCommissionEntry().
        /// </summary>
        public static void MatchCommissionEntry(this CommissionEntry entry)
        {
            Guid? matchingPolicy;

            // For non-Erie entries, custom imports pass CustomImportPolicyNumber and AL3 entries
            // pass AL3PolicyNumber. The machine address is empty when the entry has no parent
            // transaction.
            if (entry.CustomImportCode == "ERIE")
                matchingPolicy = ProxyManager.ThickDataServiceProxy.FindMatchingEriePolicy(entry.CustomImportPolicyNumber);
            else
                matchingPolicy = ProxyManager.ThickDataServiceProxy.FindMatchingPolicy(entry.IsCustomImport == true ? entry.CustomImportPolicyNumber : entry.AL3PolicyNumber,
                                                    entry.AL3Line,
                                                    entry.AL3CompanyCode,
                                                    entry.CommissionTransaction == null ? string.Empty : entry.CommissionTransaction.MachineAddress,
                                                    default(Guid?),
                                                    true,
                                                    false);

            // With no match the entry is left unchanged.
            if (matchingPolicy.HasValue)
            {
                entry.PolicyUID = matchingPolicy.Value;

                // The lookup date is the custom or AL3 effective date, falling back to
                // TransactionDate when that is null. When TransactionDate is null the lookup is
                // skipped entirely and the term stays null.
                PolicyTermsView policyTermsView = null;

                //--Null check
                if (entry.TransactionDate != null)
                policyTermsView = ProxyManager.ThinDataServiceProxy.GetPolicyTermsViewByDate(entry.PolicyUID, (DateTime)((entry.IsCustomImport == true ? entry.CustomImportEffectiveDate : entry.AL3EffectiveDate) ?? entry.TransactionDate));

                // PolicyUID is already set at this point; PolicyTermUID, Policy and the producers
                // change only when a term was found.
                if (policyTermsView != null)
                {
                    entry.PolicyTermUID = policyTermsView.UID;
                    entry.Policy = policyTermsView.PoliciesView;

                    RefreshProducers(entry, policyTermsView);
                }
            }
        }
    }
}
