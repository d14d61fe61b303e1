using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A category of letters; a null DatasetCode marks the general category.
    /// </summary>
    [DataContract]
    public class LetterCategory
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid? ParentUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string DatasetCode { get; set; }
    }
}
