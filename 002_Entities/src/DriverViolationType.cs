using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of driver violation.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DriverViolationType
    {
    }
}
