/*
 * Holds one flat row of expiration dates for lists: the ExDate fields together with display text
 * such as customer, policy line, carrier and producer names, plus the status code, notification
 * date and CSR. Its plain auto-properties carry no change tracking.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Policies
{
    /// <summary>
    /// A row of the expiration dates (X-dates) view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ExDatesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid CustomerUID { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        /// <summary>
        /// Nullable, as on ExDate, so a row may have no policy line.
        /// </summary>
        [DataMember]
        public Guid? PolicyLineUID { get; set; }

        [DataMember]
        public string PolicyLine { get; set; }

        [DataMember]
        public string CarrierName { get; set; }

        [DataMember]
        public DateTime ExDate { get; set; }

        [DataMember]
        public decimal? Premium { get; set; }

        [DataMember]
        public string ProducerName { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public DateTime? LastActionDate { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public Guid? CSRUID { get; set; }

        [DataMember]
        public Guid? CarrierUID { get; set; }

        [DataMember]
        public string ExDatePrimaryStatusCode { get; set; }

        [DataMember]
        public DateTime? NotificationDate { get; set; }

        /// <summary>
        /// Nullable here, though ExDate.ProducerUID is a non-nullable Guid.
        /// </summary>
        [DataMember]
        public Guid? ProducerUID { get; set; }
    }
}
