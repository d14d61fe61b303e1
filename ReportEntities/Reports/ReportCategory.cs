using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A category of reports, with the areas it shows in and its default search section.
    /// </summary>
    [DataContract]
    public class ReportCategory
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid? ParentUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string ResultCode { get; set; }

        [DataMember]
        public string AvailableArea { get; set; }

        [DataMember]
        public string FilterArea { get; set; }

        [DataMember]
        public string DefaultSection { get; set; }

        [DataMember]
        public string RightsSection { get; set; }

        /// <summary>
        /// The section codes whose filter tabs the category shows, e.g. "CISR,POLSR".
        /// </summary>
        [DataMember]
        public string AvailableSections { get; set; }
    }
}
