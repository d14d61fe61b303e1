using System;
using System.Runtime.Serialization;

namespace Entities.Actions
{
    /// <summary>
    /// A scheduled action of a merge: what it sends (an e-mail or a text), to whom, and its subject and body.
    /// </summary>
    [DataContract]
    public class ActionSchedule
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string ActionScheduleTypeCode { get; set; }

        [DataMember]
        public string SendTo { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string Body { get; set; }
    }
}
