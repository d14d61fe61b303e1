using System.Runtime.Serialization;

namespace Entities.Policies
{
    /// <summary>
    /// A row of the AL3 synchronisation addresses view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3SyncAddressesView
    {
    }
}
