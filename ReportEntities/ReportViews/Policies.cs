using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A policy row of a letter's data: a note sent from its letter is linked to the policy.
    /// </summary>
    [DataContract]
    public class Policies : LetterResultReport
    {
        [DataMember]
        public Guid UID { get; set; }
    }
}
