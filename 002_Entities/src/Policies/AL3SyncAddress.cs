using System.Runtime.Serialization;

namespace Entities.Policies
{
    /// <summary>
    /// An address received by AL3 download, kept for synchronisation.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3SyncAddress
    {
    }
}
