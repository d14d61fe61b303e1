using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A dataset a report or search can run on, named by its search and result codes.
    /// </summary>
    [DataContract]
    public class ReportDataset
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string SearchCode { get; set; }

        [DataMember]
        public string ResultCode { get; set; }

        [DataMember]
        public string EntityTypes { get; set; }

        [DataMember]
        public string AvailableSections { get; set; }

        [DataMember]
        public string RightsSection { get; set; }

        /// <summary>
        /// True for a dataset that letters and merges can run on.
        /// </summary>
        [DataMember]
        public bool? Letter { get; set; }
    }
}
