using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A customer of the recently created customers list: who created it and when, its agency,
    /// line, type, CSR and producer.
    /// </summary>
    [DataContract]
    public class CreatedCustomersView
    {
        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public DateTime? CreateDate { get; set; }

        [DataMember]
        public Guid CreateUserUID { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }

        [DataMember]
        public Guid AgencyUID { get; set; }

        [DataMember]
        public string Agency { get; set; }

        [DataMember]
        public string Line { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public Guid? CSRUID { get; set; }

        [DataMember]
        public string CSR { get; set; }

        [DataMember]
        public Guid? ProducerUID { get; set; }

        [DataMember]
        public string Producer { get; set; }
    }
}
