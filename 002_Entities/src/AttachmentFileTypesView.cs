/*
 * A plain serializable row of UID, description, extension and file type, carried by the data
 * contract with no logic of its own.
 */
using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of attached file.
    /// </summary>
    [DataContract]
    public class AttachmentFileTypesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Extension { get; set; }

        [DataMember]
        public string FileType { get; set; }
    }
}
