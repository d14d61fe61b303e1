using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of main entity (customer, prospect, ...).
    /// </summary>
    [DataContract(IsReference = true)]
    public class MainEntityType
    {
    }
}
