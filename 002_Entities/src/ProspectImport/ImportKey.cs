using System.Runtime.Serialization;

namespace Entities.ProspectImport
{
    /// <summary>
    /// A key of a prospect import.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ImportKey
    {
    }
}
