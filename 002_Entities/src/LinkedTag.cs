using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A tag linked to a tagged record.
    /// </summary>
    [DataContract(IsReference = true)]
    public class LinkedTag
    {
    }
}
