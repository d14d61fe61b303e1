using System;
using System.Runtime.Serialization;

namespace Entities.Merge
{
    /// <summary>
    /// A merge template as the merge screens read it (the RTF content is loaded apart when empty).
    /// </summary>
    [DataContract]
    public class MergeTemplateView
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
        public bool IsWordDoc { get; set; }

        [DataMember]
        public string Sections { get; set; }

        [DataMember]
        public string RtfContent { get; set; }

        [DataMember]
        public byte[] WordDocumentData { get; set; }
    }
}
