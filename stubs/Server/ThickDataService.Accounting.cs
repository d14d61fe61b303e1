// Stand-in for the missing server: the policy look-ups of the commission imports.
using System;

namespace Server
{
    public partial class ThickDataService
    {
        /// <summary>
        /// The policy whose number is the given one, leaving out dashes and spaces; narrowed to the
        /// carrier of the machine address and to the customer when they are given.
        /// </summary>
        public Guid? FindMatchingPolicy(string policyNumber, string line, string companyCode, string machineAddress, Guid? customerUID, bool activeOnly, bool includeHidden)
        {
            object uid = Db.Scalar("SELECT p.UID FROM Policy p LEFT JOIN WritingCompany w ON w.UID = p.WritingCompanyUID LEFT JOIN Carrier c ON c.UID = COALESCE(w.CarrierUID, p.CarrierUID)" +
                " WHERE REPLACE(REPLACE(UPPER(p.PolicyNumber), '-', ''), ' ', '') = REPLACE(REPLACE(UPPER(@p0), '-', ''), ' ', '')" +
                " AND (IFNULL(@p1, '') = '' OR c.MachineAddress = @p1) AND (@p2 IS NULL OR p.EntityUID = @p2) AND (@p3 = 0 OR p.Active = 1) AND (@p4 = 1 OR p.Hidden = 0)" +
                " ORDER BY p.Active DESC LIMIT 1", policyNumber ?? string.Empty, machineAddress, customerUID, activeOnly, includeHidden);
            return uid == null ? (Guid?)null : Guid.Parse(uid.ToString());
        }

        /// <summary>
        /// Erie policy numbers are kept as "Q01-4000016" or with a suffix ("QD2-3000109-N"): the
        /// number matches either way, among Erie's policies.
        /// </summary>
        public Guid? FindMatchingEriePolicy(string policyNumber)
        {
            object uid = Db.Scalar("SELECT p.UID FROM Policy p LEFT JOIN WritingCompany w ON w.UID = p.WritingCompanyUID JOIN Carrier c ON c.UID = COALESCE(w.CarrierUID, p.CarrierUID)" +
                " WHERE c.MachineAddress = 'GEN814ERIEINS' AND (p.PolicyNumber = @p0 OR p.PolicyNumber LIKE @p0 || '-%') ORDER BY p.Active DESC LIMIT 1", policyNumber);
            return uid == null ? (Guid?)null : Guid.Parse(uid.ToString());
        }
    }
}
