/*
 * Saved letter merged from a template for one record: the letter as RTF, who ran it and when, and
 * a Locked flag. Members are plain auto-properties without change tracking.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Merge
{
    /// <summary>
    /// One record's letter merged from a template, as saved.
    /// </summary>
    [DataContract]
    public class MergedLetter
    {
        [DataMember]
        public Guid UID { get; set; }

        /// <summary>
        /// Both this and EntityUID are nullable, so a letter can be saved without a template or
        /// without a record.
        /// </summary>
        [DataMember]
        public Guid? TemplateUID { get; set; }

        [DataMember]
        public Guid? EntityUID { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime DateRan { get; set; }

        [DataMember]
        public bool Locked { get; set; }

        [DataMember]
        public string RTF { get; set; }
    }
}
