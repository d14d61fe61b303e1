using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// An instant-message conversation as the conversation filter searches it (CNVSR).
    /// </summary>
    [DataContract]
    public class ConversationSearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid? UserUID { get; set; }

        [DataMember]
        public string MessageText { get; set; }

        [DataMember]
        public DateTime? ConversationDate { get; set; }
    }
}
