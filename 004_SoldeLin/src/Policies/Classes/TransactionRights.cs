using Entities;

namespace SoldeLin.Policies.Classes
{
    /// <summary>
    /// Rules for which transactions a policy offers. Every rule except AllowNewBinder and
    /// AllowNewBusiness returns false for a null policy.
    /// </summary>
    public static class TransactionRights
    {
        /// <summary>
        /// Determines whether a new binder transaction is allowed based on the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns>
        /// 	<c>true</c> if a new binder transaction is allowed based on the specified policy; otherwise, <c>false</c>.
        /// </returns>
        public static bool AllowNewBinder(PoliciesView policy)
        {
            // The policy is not inspected, so null is accepted and the result is always true.
            return true;
        }

        /// <summary>
        /// Determines whether a new business transaction is allowed based on the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns>
        /// 	<c>true</c> if a new business transaction is allowed based on the specified policy; otherwise, <c>false</c>.
        /// </returns>
        public static bool AllowNewBusiness(PoliciesView policy)
        {
            // Same as AllowNewBinder: always true, policy not inspected.
            return true;
        }

        /// <summary>
        /// Determines whether a renewal transaction is allowed based on the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns>
        /// 	<c>true</c> if a renewal transaction is allowed based on the specified policy; otherwise, <c>false</c>.
        /// </returns>
        public static bool AllowRenewal(PoliciesView policy)
        {
            if (policy == null) return false;
            // Active and not a binder. Renewal binder and non-renew share this rule.
            return policy.Active && !policy.IsBinder;
        }

        /// <summary>
        /// Determines whether a renewal binder transaction is allowed based on the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns>
        /// 	<c>true</c> if a renewal binder transaction is allowed based on the specified policy; otherwise, <c>false</c>.
        /// </returns>
        public static bool AllowRenewalBinder(PoliciesView policy)
        {
            // Kept as its own method so callers can ask per transaction type.
            return TransactionRights.AllowRenewal(policy);
        }

        /// <summary>
        /// Determines whether a reinstate transaction is allowed based on the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns>
        /// 	<c>true</c> if a reinstate transaction is allowed based on the specified policy; otherwise, <c>false</c>.
        /// </returns>
        public static bool AllowReinstate(PoliciesView policy)
        {
            if (policy == null) return false;
            // Mirror of renewal on Active: inactive and not a binder. The non-short-circuit &
            // gives the same result as && for bools. Rewrite and reissue share this rule.
            return !policy.Active & !policy.IsBinder;
        }

        /// <summary>
        /// Determines whether a rewrite transaction is allowed based on the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns>
        /// 	<c>true</c> if a rewrite transaction is allowed based on the specified policy; otherwise, <c>false</c>.
        /// </returns>
        public static bool AllowRewrite(PoliciesView policy)
        {
            return AllowReinstate(policy);
        }

        /// <summary>
        /// Determines whether a reissue transaction is allowed based on the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns>
        /// 	<c>true</c> if a reissue transaction is allowed based on the specified policy; otherwise, <c>false</c>.
        /// </returns>
        public static bool AllowReissue(PoliciesView policy)
        {
            return AllowReinstate(policy);
        }

        /// <summary>
        /// Determines whether a endorse transaction is allowed based on the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns>
        /// 	<c>true</c> if a endorse transaction is allowed based on the specified policy; otherwise, <c>false</c>.
        /// </returns>
        public static bool AllowEndorse(PoliciesView policy)
        {
            // Any non-null policy, whether active, inactive or a binder.
            return policy != null;
        }

        /// <summary>
        /// Determines whether a cancel confirmation transaction is allowed based on the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns>
        /// 	<c>true</c> if a cancel confirmation transaction is allowed based on the specified policy; otherwise, <c>false</c>.
        /// </returns>
        public static bool AllowCancelConfirmation(PoliciesView policy)
        {
            if (policy == null) return false;
            // Also allowed for an inactive policy whose Status equals "XLN"; the string compare is
            // ordinal and case-sensitive.
            return policy.Active || policy.Status == "XLN";
        }

        /// <summary>
        /// Determines whether a cancel request transaction is allowed based on the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns>
        /// 	<c>true</c> if a cancel request transaction is allowed based on the specified policy; otherwise, <c>false</c>.
        /// </returns>
        public static bool AllowCancelRequest(PoliciesView policy)
        {
            if (policy == null) return false;
            // Unlike cancel confirmation, an inactive "XLN" policy is refused here.
            return policy.Active;
        }

        /// <summary>
        /// Determines whether a non renew request transaction is allowed based on the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns>
        /// 	<c>true</c> if a non renew request transaction is allowed based on the specified policy; otherwise, <c>false</c>.
        /// </returns>
        public static bool AllowNonRenew(PoliciesView policy)
        {
            return TransactionRights.AllowRenewal(policy);
        }

        /// <summary>
        /// Only binders qualify, the reverse of the renewal and reinstate rules, which exclude
        /// binders.
        /// </summary>
        public static bool AllowRemoveBinderStatus(PoliciesView policy)
        {
            if (policy == null) return false;
            return policy.IsBinder;
        }
    }
}
