/*
 * Holds one e-mail note row for the e-mail filter as a data contract, so each DataMember property
 * is carried when it is serialized; the note and entity keys can never be null, while EntryStamp
 * may be absent.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// An e-mail note as the e-mail filter searches it (EMLSR).
    /// </summary>
    [DataContract]
    public class EmailSearchReport
    {
        [DataMember]
        public Guid NoteHeaderUID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string EmailTo { get; set; }

        [DataMember]
        public DateTime? EntryStamp { get; set; }
    }
}
