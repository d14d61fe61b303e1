using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An edition of an ACORD form.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AcordEdition
    {
        [DataMember]
        public string Description { get; set; }
    }
}
