/*
 * A serializable data contract row for the download snapshot; every property carries DataMember,
 * so all seven travel between the service and the client.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities.Classes
{
    /// <summary>
    /// The AL3 downloads of one day for one line and carrier.
    /// </summary>
    [DataContract]
    public class SnapshotDownload
    {
        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public Guid LOBUID { get; set; }

        [DataMember]
        public string LOB { get; set; }

        [DataMember]
        public Guid CarrierUID { get; set; }

        [DataMember]
        public string Carrier { get; set; }

        /// <summary>
        /// The number of downloads counted for this date, line and carrier.
        /// </summary>
        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public Guid UID { get; set; }
    }
}
