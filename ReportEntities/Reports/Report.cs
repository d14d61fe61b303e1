/*
 * Describes a saved report as one serializable object graph: scalar settings, links to category,
 * dataset, layout and letter, the stored SQL text and serialized parameters, and lists of pieces,
 * required fields, sort columns and display fields. Report and ReportDisplayField implement
 * IObjectWithChangeTracker and carry an ObjectChangeTracker that is serialized along with them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A saved report: its dataset, category, layout and letter.
    /// </summary>
    [DataContract]
    public class Report : IObjectWithChangeTracker
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Guid? CategoryUID { get; set; }

        [DataMember]
        public Guid? DatasetUID { get; set; }

        [DataMember]
        public Guid? LayoutUID { get; set; }

        [DataMember]
        public Guid? LetterUID { get; set; }

        /// <summary>
        /// Locked, Simple, IsComplete and IncludeCoverPage are nullable, so null stays distinct
        /// from false, while IsFind reads false when unset.
        /// </summary>
        [DataMember]
        public bool? Locked { get; set; }

        [DataMember]
        public bool IsFind { get; set; }

        /// <summary>
        /// The child lists start empty on construction, so code can add to them at once.
        /// DataContractSerializer does not run initializers when it deserializes, so after a round
        /// trip each list holds just what the payload carried.
        /// </summary>
        [DataMember]
        public List<ReportPiece> ReportPieces { get; set; } = new List<ReportPiece>();

        [DataMember]
        public List<ReportRequiredField> ReportRequiredFields { get; set; } = new List<ReportRequiredField>();

        [DataMember]
        public List<ReportOrderBy> ReportOrderBys { get; set; } = new List<ReportOrderBy>();

        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// True for a search or report whose filter runs in simple mode.
        /// </summary>
        [DataMember]
        public bool? Simple { get; set; }

        /// <summary>
        /// A complete report reruns its stored SqlQueryText and Parameters at once.
        /// </summary>
        [DataMember]
        public bool? IsComplete { get; set; }

        [DataMember]
        public bool? IncludeCoverPage { get; set; }

        [DataMember]
        public string FilterRoot { get; set; }

        [DataMember]
        public string FilterString { get; set; }

        [DataMember]
        public string SqlQueryText { get; set; }

        /// <summary>
        /// The report's ParameterItem list, serialized.
        /// </summary>
        [DataMember]
        public byte[] Parameters { get; set; }

        [DataMember]
        public DateTime? EntryStamp { get; set; }

        [DataMember]
        public Guid? EntryUID { get; set; }

        [DataMember]
        public DateTime? ChangeStamp { get; set; }

        [DataMember]
        public Guid? ChangeUID { get; set; }

        [DataMember]
        public List<ReportDisplayField> ReportDisplayFields { get; set; } = new List<ReportDisplayField>();

        /// <summary>
        /// A new Report gets a tracker with default settings, unlike ReportPiece and
        /// ReportRequiredField, whose trackers start with ChangeTrackingEnabled set to true.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker { get; set; } = new ObjectChangeTracker();
    }
}
