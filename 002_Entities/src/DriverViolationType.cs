using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of driver violation.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DriverViolationType
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
