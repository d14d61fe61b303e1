using System;
using System.Runtime.Serialization;

namespace Entities.Messaging
{
    /// <summary>
    /// One signed-in application instance of a user, as the message service knows it.
    /// </summary>
    [DataContract]
    public class Client
    {
        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public Guid ApplicationID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string IP { get; set; }
    }
}
