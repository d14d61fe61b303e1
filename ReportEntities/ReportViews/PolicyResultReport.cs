using System;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A row of the policy results (POLRR): one policy with its customer; merged into a letter (its UID is the
    /// policy's), it takes the customer's primary contact's letter fields and the signing user's and agency's fields.
    /// </summary>
    [DataContract]
    public partial class PolicyResultReport : Policies, IEntityInfo, ILetter, ILetterExtended
    {
        [DataMember]
        public Guid PolicyUID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public DateTime? EffectiveDate { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }

        [DataMember]
        public bool PolicyActive { get; set; }
    }
}
