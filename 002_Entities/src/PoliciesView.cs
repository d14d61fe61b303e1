using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the policies view, as listed in a summary.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PoliciesView
    {
    }
}
