using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A folder of the file center.
    /// </summary>
    [DataContract]
    public class FileFolder
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid? ParentUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string FolderType { get; set; }

        [DataMember]
        public string EntityType { get; set; }
    }
}
