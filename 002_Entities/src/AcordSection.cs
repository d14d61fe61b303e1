using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A section of the ACORD forms.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AcordSection
    {
    }
}
