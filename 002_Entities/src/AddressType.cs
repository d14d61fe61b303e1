using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of address (mailing, physical, ...).
    /// </summary>
    [DataContract(IsReference = true)]
    public class AddressType
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
