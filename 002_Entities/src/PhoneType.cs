using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of phone number.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PhoneType
    {
    }
}
