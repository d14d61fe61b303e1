using System;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A row of the agency record results (ARRR): one agency record with its primary contact's
    /// letter fields, and the signing user's and agency's fields a letter adds.
    /// </summary>
    [DataContract]
    public class AgencyRecordResultReport : LetterResultReport, IEntityInfo, ILetter, ILetterExtended
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }
    }
}
