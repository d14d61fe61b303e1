using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// What a user with report rights may do with reports and searches.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ReportRights
    {
        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public bool AllowNew { get; set; }

        [DataMember]
        public bool AllowEdit { get; set; }

        [DataMember]
        public bool AllowDelete { get; set; }

        [DataMember]
        public bool AllowPrint { get; set; }

        [DataMember]
        public bool AllowExport { get; set; }
    }
}
