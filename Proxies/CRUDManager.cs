using System;
using Entities;

namespace Proxies
{
    /// <summary>
    /// Deletes and status changes of policy records that a display offers as links, done on the
    /// server as the given user.
    /// </summary>
    public static class CRUDManager
    {
        public static void DeletePolicyTransaction(Guid policyTransactionUID, User user)
        {
            ProxyManager.ThinDataServiceProxy.DeletePolicyTransaction(policyTransactionUID, user.UID);
        }

        public static void DeletePolicyTerm(Guid policyTermUID, User user)
        {
            ProxyManager.ThinDataServiceProxy.DeletePolicyTerm(policyTermUID, user.UID);
        }

        public static void RemovePendingStatusFromTransaction(Guid policyTransactionUID)
        {
            ProxyManager.ThinDataServiceProxy.RemovePendingStatus(policyTransactionUID, null);
        }

        public static void RemovePendingStatusesFromTerm(Guid policyTermUID)
        {
            ProxyManager.ThinDataServiceProxy.RemovePendingStatus(null, policyTermUID);
        }
    }
}
