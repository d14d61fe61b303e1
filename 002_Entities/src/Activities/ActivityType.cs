using System;
using System.Runtime.Serialization;

namespace Entities.Activities
{
    /// <summary>
    /// A kind of activity the activity log records.
    /// </summary>
    [DataContract]
    public class ActivityType
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
