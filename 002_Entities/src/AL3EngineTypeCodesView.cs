using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 engine type codes view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3EngineTypeCodesView
    {
    }
}
