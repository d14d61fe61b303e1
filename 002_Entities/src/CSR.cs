using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A customer service representative (a user) as forms name them: name, phone, fax, e-mail.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CSR
    {
        [DataMember] public Guid UID { get; set; }
        [DataMember] public string DisplayName { get; set; }
        [DataMember] public string PhoneNumber { get; set; }
        [DataMember] public string FaxNumber { get; set; }
        [DataMember] public string Email { get; set; }
    }
}
