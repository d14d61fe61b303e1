using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the notes view: one note thread with its latest note, as a list or a display shows it.
    /// </summary>
    [DataContract]
    public class NoteHeadersView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityDisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string NoteType { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public string EnteredBy { get; set; }

        [DataMember]
        public DateTime EntryStamp { get; set; }

        [DataMember]
        public bool HasTask { get; set; }
    }
}
