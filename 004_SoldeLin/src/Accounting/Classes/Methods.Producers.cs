using Entities;
using Entities.Accounting;

namespace SoldeLin.Accounting.Classes
{
    public static partial class Methods
    {
        /// <summary>
        /// The entry's producer is the one of the policy its term belongs to; no term clears it.
        /// </summary>
        public static void RefreshProducers(CommissionEntry entry, PolicyTermsView policyTermsView)
        {
            entry.ProducerName = policyTermsView == null || policyTermsView.PoliciesView == null ? null : policyTermsView.PoliciesView.ProducerName;
        }
    }
}
