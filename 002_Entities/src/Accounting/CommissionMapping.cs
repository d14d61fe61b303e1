/*
 * Serializable record, tied to a carrier by CarrierUID, that describes the layout of that
 * carrier's commission file for import. IsReference makes shared instances serialize once and come
 * back as one object.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Accounting
{
    /// <summary>
    /// How a carrier's commission file reads: CSV or Excel, and the column name of each field.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CommissionMapping
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid CarrierUID { get; set; }

        [DataMember]
        public string FileType { get; set; }

        /// <summary>
        /// From here on, each string names a column of the carrier's file, not a value read from
        /// it.
        /// </summary>
        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string PolicyLine { get; set; }

        [DataMember]
        public string TransactionDate { get; set; }

        [DataMember]
        public string EffectiveDate { get; set; }

        [DataMember]
        public string ExpirationDate { get; set; }

        [DataMember]
        public string CommissionAmount { get; set; }

        [DataMember]
        public string CommissionPremium { get; set; }
    }
}
