using System;
using System.Runtime.Serialization;
using Entities.Messaging.Constants;

namespace Entities.Messaging
{
    /// <summary>
    /// One message of the message service: its topic, its sender (user and area) and its detail.
    /// </summary>
    [DataContract]
    public class Message
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Topics Topic { get; set; }

        [DataMember]
        public object Detail { get; set; }

        [DataMember]
        public Guid SenderUID { get; set; }

        [DataMember]
        public Guid SenderAreaUID { get; set; }

        /// <summary>
        /// Delivered to the sending user's own application instance too.
        /// </summary>
        [DataMember]
        public bool IncludeSelf { get; set; }
    }
}
