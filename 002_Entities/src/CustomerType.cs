/*
 * Serializable code-and-description pair for a customer kind; IsReference makes shared instances
 * serialize once.
 */
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of customer.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CustomerType
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
