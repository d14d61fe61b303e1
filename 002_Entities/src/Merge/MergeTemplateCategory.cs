/*
 * Plain serializable category of merge templates; the nullable ParentUID lets categories nest,
 * with null for a category that has no parent.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Merge
{
    /// <summary>
    /// A category of merge templates.
    /// </summary>
    [DataContract]
    public class MergeTemplateCategory
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid? ParentUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
