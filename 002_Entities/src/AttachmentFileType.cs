using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A file extension that may be attached, and the largest size allowed for it in KB.
    /// </summary>
    [DataContract]
    public class AttachmentFileType
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string FileType { get; set; }

        [DataMember]
        public int MaxFileSize { get; set; }
    }
}
