using System;
using System.Runtime.Serialization;

namespace Entities.ProspectImport
{
    /// <summary>
    /// A key of a prospect import: the row of the imported file (table and ID) and the record it became.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ImportKey
    {
        [DataMember]
        public string OldTable { get; set; }

        [DataMember]
        public string OldID { get; set; }

        [DataMember]
        public string NewTable { get; set; }

        [DataMember]
        public Guid NewID { get; set; }
    }
}
