using System.Runtime.Serialization;

namespace Entities.Policies
{
    /// <summary>
    /// A row of the expiration dates (X-dates) view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ExDatesView
    {
    }
}
