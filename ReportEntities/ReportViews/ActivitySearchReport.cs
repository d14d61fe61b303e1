/*
 * Holds one activity row for the activity filter as a data contract, so each DataMember property
 * is carried when it is serialized; UID and EntityUID can never be null, while the activity's
 * type, user and date may be absent.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A logged activity as the activity filter searches it (ACTSR).
    /// </summary>
    [DataContract]
    public class ActivitySearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string Section { get; set; }

        [DataMember]
        public Guid? ActivityTypeUID { get; set; }

        [DataMember]
        public Guid? UserUID { get; set; }

        [DataMember]
        public DateTime? ActivityDate { get; set; }
    }
}
