using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A line of business a customer can be in.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CustomerLine
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
