using System;
using System.Collections.Generic;
using Entities;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The calls of claims, their adjusters and loss types.
    /// </summary>
    public partial interface IThinDataService
    {
        Claim NewClaim(Guid policyUID);
        Claim GetClaim(Guid uid);
        Claim GetClaimByID(string claimNumber, Guid policyUID);
        void SaveClaim(Claim claim, Guid userUID, bool logActivity);
        List<AdjustorsView> GetAdjustors();
        LossType NewLossType();
    }
}
