using System;
using System.Runtime.Serialization;

namespace Entities.ProspectImport
{
    /// <summary>
    /// A saved column mapping for prospect imports (the mapping as XML).
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProspectImportTemplate
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string ColumnMapping { get; set; }
    }
}
