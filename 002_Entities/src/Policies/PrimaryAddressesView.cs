using System.Runtime.Serialization;

namespace Entities.Policies
{
    /// <summary>
    /// A row of the primary addresses view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PrimaryAddressesView
    {
    }
}
