using System.Runtime.Serialization;

namespace Entities.ProspectImport
{
    /// <summary>
    /// A saved column mapping for prospect imports.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProspectImportTemplate
    {
    }
}
