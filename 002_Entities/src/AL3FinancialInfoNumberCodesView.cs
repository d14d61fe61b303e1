using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 financial info number codes view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3FinancialInfoNumberCodesView
    {
    }
}
