using System;
using System.Runtime.Serialization;

namespace Entities.Merge
{
    /// <summary>
    /// A note, task or e-mail produced by a merge and queued (an e-mail waits to be sent).
    /// </summary>
    [DataContract]
    public class MergeAction
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public Guid RecordUID { get; set; }

        [DataMember]
        public byte[] RecordData { get; set; }

        [DataMember]
        public string RecordType { get; set; }

        [DataMember]
        public DateTime RunDate { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool Sent { get; set; }

        [DataMember]
        public string MergeActionSection { get; set; }

        [DataMember]
        public Guid? ScheduleUID { get; set; }
    }
}
