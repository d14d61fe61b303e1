using System;
using System.Runtime.Serialization;

namespace Entities.Merge
{
    /// <summary>
    /// A merge template as saved: its RTF or its Word document, its category and the data category it merges.
    /// </summary>
    [DataContract]
    public class MergeTemplate
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Guid? MergeTemplateCategoryUID { get; set; }

        [DataMember]
        public Guid? DataCategoryUID { get; set; }

        [DataMember]
        public bool Hidden { get; set; }

        [DataMember]
        public string Sections { get; set; }

        [DataMember]
        public string RTF { get; set; }

        [DataMember]
        public byte[] WordDocument { get; set; }
    }
}
