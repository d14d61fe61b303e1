using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the NAICS codes view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class NAICSCodesView
    {
    }
}
