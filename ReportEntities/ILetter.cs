using System;
using Entities;

namespace ReportEntities
{
    /// <summary>
    /// A report row that can be merged into a letter: it knows its agency and takes the signing
    /// user's and the agency's letter fields.
    /// </summary>
    public interface ILetter
    {
        Guid? AgencyUID { get; }

        byte[] UserSignature { get; }

        void SetUpLetterInfo(User user, AgenciesView agency);
    }
}
