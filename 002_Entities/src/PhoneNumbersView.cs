using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// One phone number of a contact with its type code (R residence, B business, M mobile).
    /// </summary>
    [DataContract(IsReference = true)]
    public class PhoneNumbersView
    {
        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public string PhoneType { get; set; }
    }
}
