using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of address (mailing, physical, ...).
    /// </summary>
    [DataContract(IsReference = true)]
    public class AddressType
    {
    }
}
