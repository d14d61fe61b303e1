/*
 * Holds one searchable customer row as a serializable data contract. Each public property carries
 * DataMember with no explicit name, so the property name is its wire name, and renaming one
 * changes what the other side reads. It carries identity and address, nullable links to agency,
 * producer and CSRUID, twelve free text fields, and policy and task figures, with no logic of its
 * own.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A customer, prospect or agency-linked entity as the customer filter searches it (CISR).
    /// </summary>
    [DataContract]
    public class CustomerSearchReport
    {
        [DataMember]
        public Guid EntityUID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public string CustomerType { get; set; }

        /// <summary>
        /// These Guid links are nullable and can be absent, unlike EntityUID, which reads
        /// Guid.Empty when unset.
        /// </summary>
        [DataMember]
        public Guid? AgencyUID { get; set; }

        [DataMember]
        public Guid? ProducerUID { get; set; }

        [DataMember]
        public Guid? CSRUID { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Zip { get; set; }

        [DataMember]
        public DateTime? CustomerSince { get; set; }

        [DataMember]
        public bool Active { get; set; }

        /// <summary>
        /// Field1 to Field12 are plain strings with no fixed meaning in this class; null means not
        /// set.
        /// </summary>
        [DataMember]
        public string Field1 { get; set; }

        [DataMember]
        public string Field2 { get; set; }

        [DataMember]
        public string Field3 { get; set; }

        [DataMember]
        public string Field4 { get; set; }

        [DataMember]
        public string Field5 { get; set; }

        [DataMember]
        public string Field6 { get; set; }

        [DataMember]
        public string Field7 { get; set; }

        [DataMember]
        public string Field8 { get; set; }

        [DataMember]
        public string Field9 { get; set; }

        [DataMember]
        public string Field10 { get; set; }

        [DataMember]
        public string Field11 { get; set; }

        [DataMember]
        public string Field12 { get; set; }

        [DataMember]
        public Guid? EntityTagUID { get; set; }

        /// <summary>
        /// PolicyCount is a non-nullable int, so an unset count reads 0, while PolicyPremium can
        /// stay null apart from a zero premium.
        /// </summary>
        [DataMember]
        public int PolicyCount { get; set; }

        [DataMember]
        public decimal? PolicyPremium { get; set; }

        [DataMember]
        public Guid? PolicyCarrierUID { get; set; }

        [DataMember]
        public Guid? PolicyLineUID { get; set; }

        /// <summary>
        /// OpenTasks and XDates are flags that read false when not set.
        /// </summary>
        [DataMember]
        public bool OpenTasks { get; set; }

        [DataMember]
        public bool XDates { get; set; }
    }
}
