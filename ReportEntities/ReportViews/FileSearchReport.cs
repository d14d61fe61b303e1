using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A file of the file center as the file filter searches it (FILSR).
    /// </summary>
    [DataContract]
    public class FileSearchReport
    {
        [DataMember]
        public Guid FileHeaderUID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Guid? FileTypeUID { get; set; }

        [DataMember]
        public Guid? FolderUID { get; set; }

        [DataMember]
        public DateTime? EntryStamp { get; set; }

        [DataMember]
        public Guid? FileTagUID { get; set; }
    }
}
