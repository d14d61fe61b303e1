using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of e-mail address.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EmailType
    {
    }
}
