using System;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A row of the file results (FILRR): one attached file with its entity, folder and agency.
    /// </summary>
    [DataContract]
    public class FileResultReport : IEntityInfo, IRecord
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public Guid? AgencyUID { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string FolderName { get; set; }

        [DataMember]
        public DateTime? EntryStamp { get; set; }
    }
}
