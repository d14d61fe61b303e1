using System.Runtime.Serialization;

namespace Entities.ProspectImport
{
    /// <summary>
    /// One prospect import run.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProspectImport
    {
    }
}
