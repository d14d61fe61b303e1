/*
 * Describes one note as a serializable row: its header key, owning entity and type, text,
 * category, author link, entry time and tag. Each property name is its wire name, as DataMember
 * gives none other.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A note as the note filter searches it (NOTSR).
    /// </summary>
    [DataContract]
    public class NoteSearchReport
    {
        [DataMember]
        public Guid NoteHeaderUID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string NoteText { get; set; }

        [DataMember]
        public Guid? CategoryUID { get; set; }

        [DataMember]
        public Guid? EnteredByUID { get; set; }

        [DataMember]
        public DateTime? EntryStamp { get; set; }

        [DataMember]
        public Guid? NoteTagUID { get; set; }

        /// <summary>
        /// Non-nullable, so a missing value reads false.
        /// </summary>
        [DataMember]
        public bool LinkedToPolicy { get; set; }
    }
}
