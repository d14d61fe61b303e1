using System;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A row of the customer results (CUSRR): one customer with its agency and address; merged into a letter, it
    /// takes its primary contact's extended letter fields and the signing user's and agency's fields.
    /// </summary>
    [DataContract]
    public partial class CustomerResultReport : LetterResultReport, IEntityInfo, ILetter, ILetterExtended
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public bool Active { get; set; }
    }
}
