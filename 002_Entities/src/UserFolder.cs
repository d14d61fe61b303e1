using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A user's access to a file center folder.
    /// </summary>
    [DataContract]
    public class UserFolder
    {
        [DataMember]
        public Guid FolderUID { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }
    }
}
