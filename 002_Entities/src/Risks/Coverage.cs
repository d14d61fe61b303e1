using System.Runtime.Serialization;

namespace Entities.Risks
{
    /// <summary>
    /// A coverage on a risk.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Coverage
    {
    }
}
