using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the stamp sections view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class StampSectionsView
    {
    }
}
