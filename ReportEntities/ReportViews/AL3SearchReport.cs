/*
 * Carries one downloaded transaction as the download filter searches it: policy number, line code,
 * transaction code and download date.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A downloaded transaction as the download filter searches it (AL3SR).
    /// </summary>
    [DataContract]
    public class AL3SearchReport
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string MachineAddress { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string LOBCode { get; set; }

        [DataMember]
        public string TransactionCode { get; set; }

        /// <summary>
        /// Nullable, so a transaction without a download date still appears in the list.
        /// </summary>
        [DataMember]
        public DateTime? DownloadDate { get; set; }

        /// <summary>
        /// Not nullable, so each row reads as either processed or not.
        /// </summary>
        [DataMember]
        public bool Processed { get; set; }
    }
}
