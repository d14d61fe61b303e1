/*
 * Listing row for a merged letter that puts the record's and the user's names beside their UIDs.
 * It has no RTF member, so a list of these does not carry the letter body.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Merge
{
    /// <summary>
    /// A merged letter as listed: with its record's and user's names.
    /// </summary>
    [DataContract]
    public class MergedLetterView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid? TemplateUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Unlike MergedLetter.EntityUID, this one is not nullable.
        /// </summary>
        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public DateTime DateRan { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public bool Locked { get; set; }
    }
}
