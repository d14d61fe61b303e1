/*
 * Carries one prospect import as a by-reference data contract: the file itself, its column
 * mapping, the defaults chosen for the run and its status. All of these are plain auto-properties
 * with no validation or change tracking.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.ProspectImport
{
    /// <summary>
    /// One prospect import: the file, its column mapping (XML), the defaults it ran with and whether its run completed.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProspectImport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string FilePath { get; set; }

        [DataMember]
        public DateTime FileCreateDate { get; set; }

        /// <summary>
        /// Holds the file's bytes, next to its name and path.
        /// </summary>
        [DataMember]
        public byte[] FileData { get; set; }

        /// <summary>
        /// The mapping travels as a plain string, and nothing here parses or checks it.
        /// </summary>
        [DataMember]
        public string ColumnMapping { get; set; }

        [DataMember]
        public Guid TemplateUID { get; set; }

        [DataMember]
        public Guid CSR { get; set; }

        [DataMember]
        public Guid Producer { get; set; }

        [DataMember]
        public Guid AgnecyLocation { get; set; }

        [DataMember]
        public bool ReplaceColumns { get; set; }

        [DataMember]
        public bool FirstRowColumns { get; set; }

        [DataMember]
        public DateTime CreateDate { get; set; }

        [DataMember]
        public DateTime ImportRunDateTime { get; set; }

        /// <summary>
        /// Set on its own: nothing in this class ties it to ImportRunDateTime.
        /// </summary>
        [DataMember]
        public bool IsComplete { get; set; }
    }
}
