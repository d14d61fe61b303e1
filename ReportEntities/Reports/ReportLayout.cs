using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A saved layout of a dataset's report.
    /// </summary>
    [DataContract]
    public class ReportLayout
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string DatasetCode { get; set; }

        [DataMember]
        public Guid? CategoryUID { get; set; }

        /// <summary>
        /// The class of the layout in the ReportLayouts assembly, e.g. "DownloadList".
        /// </summary>
        [DataMember]
        public string ReportClass { get; set; }
    }
}
