using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An SMTP server users send through: its name and port, the time-out in seconds, and whether
    /// it needs a login and TLS.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EmailHost
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public int Timeout { get; set; }

        [DataMember]
        public bool Authenticate { get; set; }

        [DataMember]
        public bool UseTLS { get; set; }

        [DataMember]
        public bool UseSSL { get; set; }
    }
}
