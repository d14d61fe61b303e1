using System;
using System.Runtime.Serialization;

namespace Entities.Appointments
{
    /// <summary>
    /// A row of the appointments view, as listed in a summary.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AppointmentsView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public DateTime StartDateTime { get; set; }

        [DataMember]
        public DateTime EndDateTime { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }
    }
}
