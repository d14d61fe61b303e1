using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A node of the link group tree: a group (no ParentUID; ItemUID is the group) or a linked customer under its group's node (ItemUID is the customer).
    /// </summary>
    [DataContract]
    public class LinkGroupDisplay
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid? ParentUID { get; set; }

        [DataMember]
        public Guid ItemUID { get; set; }

        [DataMember]
        public string Displayname { get; set; }
    }
}
