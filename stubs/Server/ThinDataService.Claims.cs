// Stand-in for the missing server: claims, their payments, adjusters and loss types.
using System;
using System.Collections.Generic;
using Entities;

namespace Server
{
    public partial class ThinDataService
    {
        private const string ClaimColumns = "*, LossTypeUID AS LossType, Closed AS IsClosed";

        public Claim NewClaim(Guid policyUID) => new Claim { UID = Guid.NewGuid(), PolicyUID = policyUID }.MarkAsAdded();

        public Claim GetClaim(Guid uid) => WithPayments(Db.QueryOne<Claim>("SELECT " + ClaimColumns + " FROM Claim WHERE UID = @p0", uid));

        public Claim GetClaimByID(string claimNumber, Guid policyUID) =>
            WithPayments(Db.QueryOne<Claim>("SELECT " + ClaimColumns + " FROM Claim WHERE ClaimNumber = @p0 AND PolicyUID = @p1", claimNumber, policyUID));

        private Claim WithPayments(Claim claim)
        {
            if (claim == null)
                return null;
            foreach (ClaimPayment payment in Db.Query<ClaimPayment>("SELECT * FROM ClaimPayment WHERE ClaimUID = @p0 ORDER BY PaymentDate", claim.UID))
                claim.ClaimPayments.Add(payment);
            return claim.MarkAsUnchanged();
        }

        /// <summary>
        /// Writes the claim on its policy's customer, a new adjuster or loss type it carries, and its payments as they now stand.
        /// </summary>
        public void SaveClaim(Claim claim, Guid userUID, bool logActivity)
        {
            if (claim.Adjustor != null)
                Db.Save("Adjustor", claim.Adjustor);
            if (claim.LossType1 != null)
                Db.Save("LossType", claim.LossType1);
            Db.Execute("INSERT OR REPLACE INTO Claim (UID, EntityUID, PolicyUID, ClaimNumber, LossTypeUID, LossDate, Closed, Description, Note, DateReportedToAgency, " +
                "DateReportedToCarrier, ClosedDate, AtFault, Catastrophic, Subrogated, AdjustorUID) VALUES (@p0, (SELECT EntityUID FROM Policy WHERE UID = @p1), @p1, @p2, @p3, @p4, @p5, " +
                "@p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)", claim.UID, claim.PolicyUID, claim.ClaimNumber, claim.LossType == Guid.Empty ? (object)null : claim.LossType,
                claim.LossDate, claim.IsClosed, claim.Description, claim.Note, claim.DateReportedToAgency, claim.DateReportedToCarrier, claim.ClosedDate, claim.AtFault,
                claim.Catastrophic, claim.Subrogated, claim.AdjustorUID);
            Db.Execute("DELETE FROM ClaimPayment WHERE ClaimUID = @p0", claim.UID);
            foreach (ClaimPayment payment in claim.ClaimPayments)
            {
                payment.ClaimUID = claim.UID;
                Db.Save("ClaimPayment", payment);
            }
        }

        public List<AdjustorsView> GetAdjustors() => Db.Query<AdjustorsView>("SELECT * FROM AdjustorsView ORDER BY DisplayName");

        public LossType NewLossType() => new LossType { UID = Guid.NewGuid() }.MarkAsAdded();
    }
}
