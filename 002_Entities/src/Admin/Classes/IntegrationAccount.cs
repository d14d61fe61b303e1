/*
 * Carries an API key, access and refresh tokens, an account id, a token expiry time and an
 * authentication type as serialized data members. It has no logic of its own.
 */
using System;
using System.Runtime.Serialization;

namespace Entities.Admin.Classes
{
    /// <summary>
    /// IsReference lets one instance shared within a graph be written once and referred to
    /// elsewhere.
    /// </summary>
    [DataContract(IsReference = true)]
    public class IntegrationAccount
    {
        [DataMember]
        public Guid UID { get; set; }
        [DataMember]
        public string ApiKey { get; set; }
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public string RefreshToken { get; set; }
        [DataMember]
        public string AccountId { get; set; }
        [DataMember]
        public DateTime TokenExpires { get; set; }
        [DataMember]
        public string AuthenticationType { get; set; }
    }
}
