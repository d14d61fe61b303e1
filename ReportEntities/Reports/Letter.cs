using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A letter of the older letter system: an RTF body or a Word document, in a category, for a
    /// dataset.
    /// </summary>
    [DataContract]
    public class Letter
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Guid? CategoryUID { get; set; }

        [DataMember]
        public string DatasetCode { get; set; }

        [DataMember]
        public string Body { get; set; }

        [DataMember]
        public byte[] DocumentData { get; set; }

        [DataMember]
        public bool? WordDoc { get; set; }

        [DataMember]
        public bool Hidden { get; set; }
    }
}
