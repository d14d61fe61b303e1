using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The stored file of a file header: its bytes, original name, type (upper-case extension, or
    /// "XDOC" for a document) and size in KB.
    /// </summary>
    [DataContract]
    public class FileContent
    {
        [DataMember]
        public byte[] FileData { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string FileType { get; set; }

        [DataMember]
        public int FileSize { get; set; }
    }
}
