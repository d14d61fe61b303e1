using System;
using System.Runtime.Serialization;

namespace Entities.Activities
{
    /// <summary>
    /// One logged activity (a print, an export, a save...) with the names of its entity and user.
    /// </summary>
    [DataContract]
    public class ActivitiesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityDisplayName { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public string UserDisplayName { get; set; }

        [DataMember]
        public string SectionCode { get; set; }

        [DataMember]
        public string ActivityCode { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime EntryStamp { get; set; }
    }
}
