using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// How a table joins a result dataset, straight or through an inter table.
    /// </summary>
    [DataContract]
    public class ReportTableLink
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string ResultCode { get; set; }

        [DataMember]
        public string TableCode { get; set; }

        [DataMember]
        public string ResultField { get; set; }

        [DataMember]
        public string TableField { get; set; }

        [DataMember]
        public string InterTableCode { get; set; }

        [DataMember]
        public string InterTableField { get; set; }

        [DataMember]
        public string InterTableResultField { get; set; }
    }
}
